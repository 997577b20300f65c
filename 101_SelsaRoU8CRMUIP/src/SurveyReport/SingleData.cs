namespace SelsaRo.U8.CRM.UIP.SurveyReport
{
	/// <summary>
	///单选题数据包
	///</summary>
	public class SingleData:ReportData
	{
		private Table mainTable;//主表

		/// <summary>
		///获取或设置主表数据
		/// </summary>
		public Table MainTable
		{
			get {return mainTable;}
			set {mainTable = value;}
		}

		/// <summary>
		///添加明细数据
		///</summary>
		public void AddDetail(string name,DetailData detail)
		{
			mainTable.AddDetail(name,detail);
		}
	}
}
