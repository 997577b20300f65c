/*
 * Extends ReportData with the two tables of a multiple-choice question. AddDetail forwards to
 * MainTable, so MainTable must be set first or the call throws NullReferenceException.
 */
namespace SelsaRo.U8.CRM.UIP.SurveyReport
{
	/// <summary>
	/// 多选题的报表数据：选项统计表（MainTable）与答案分类统计表（SubTable）。
	/// </summary>
	public class MultiData : ReportData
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

		public void AddDetail(string name, DetailData detail)
		{
			mainTable.AddDetail(name, detail);
		}
	}
}
