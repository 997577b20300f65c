/*
 * Adds only the table of respondents to ReportData; MultiData files these by option name through
 * AddDetail.
 */
namespace SelsaRo.U8.CRM.UIP.SurveyReport
{
	/// <summary>
	/// 一个选项的明细数据：选择了该选项的调查对象表。
	/// </summary>
	public class DetailData : ReportData
	{
		private Table mainTable;

		public Table MainTable
		{
			get { return mainTable; }
			set { mainTable = value; }
		}
	}
}
