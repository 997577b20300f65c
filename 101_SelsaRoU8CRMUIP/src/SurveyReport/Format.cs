/*
 * Holds a live Excel COM Range from the template workbook, which can be used only while that
 * workbook stays open.
 */
namespace SelsaRo.U8.CRM.UIP.SurveyReport
{
	/// <summary>
	/// 模板中属性的格式：属性所在的单元格区域，渲染时按它复制格式。
	/// </summary>
	public class Format
	{
		private Microsoft.Office.Interop.Excel.Range body;

		public Microsoft.Office.Interop.Excel.Range Body
		{
			get { return body; }
			set { body = value; }
		}
	}
}
