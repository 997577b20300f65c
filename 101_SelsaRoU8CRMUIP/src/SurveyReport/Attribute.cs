/*
 * A holder for one template mark: the mark's text, the cell it sits in and the template range that
 * carries its format. BodyAttribute extends it for a repeated row.
 */
namespace SelsaRo.U8.CRM.UIP.SurveyReport
{
	/// <summary>
	/// 报表模板的属性：单元格中的标记文字（Key）、所在位置与格式。
	/// </summary>
	public class Attribute
	{
		private string key;
		private Location lnkLocation;
		private Format lnkFormat;

		public string Key
		{
			get { return key; }
			set { key = value; }
		}

		public Location MyLocation
		{
			get { return lnkLocation; }
			set { lnkLocation = value; }
		}

		public Format MyFormat
		{
			get { return lnkFormat; }
			set { lnkFormat = value; }
		}
	}
}
