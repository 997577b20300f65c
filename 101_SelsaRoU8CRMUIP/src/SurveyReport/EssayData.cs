/*
 * Extends ReportData with the two tables of an essay question; both stay null until they are
 * assigned.
 */
namespace SelsaRo.U8.CRM.UIP.SurveyReport
{
	/// <summary>
	/// 问答题的报表数据：回答统计表（MainTable）与各调查对象的答案表（SubTable）。
	/// </summary>
	public class EssayData : ReportData
	{
		private Table mainTable;
		private Table subTable;

		public Table MainTable
		{
			get { return mainTable; }
			set { mainTable = value; }
		}

		public Table SubTable
		{
			get { return subTable; }
			set { subTable = value; }
		}
	}
}
