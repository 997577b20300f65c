/*
 * Base for per-question report data: MyType selects the template region, and display values are
 * kept by key. Setting the same key twice keeps the last value, and GetValue returns an empty
 * string for an unknown key.
 */
using System.Collections;

namespace SelsaRo.U8.CRM.UIP.SurveyReport
{
	/// <summary>
	/// 一个问题的报表数据：题型（对应模板的区域名）与按键存放的显示值。
	/// </summary>
	public class ReportData
	{
		private string myType;
		private Hashtable properties = new Hashtable();

		public string MyType
		{
			get { return myType; }
			set { myType = value; }
		}

		public void AddProperty(string name, string value)
		{
			properties[name] = value;
		}

		/// <summary>
		/// 键对应的值；没有时为空串。
		/// </summary>
		public string GetValue(string name)
		{
			object value = properties[name];
			return value == null ? string.Empty : value.ToString();
		}
	}
}
