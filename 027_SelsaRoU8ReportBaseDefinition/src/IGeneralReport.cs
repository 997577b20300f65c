namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// IGeneralReport 的摘要说明。
	/// </summary>
	public interface IGeneralReport
	{
		/// <summary>
		/// Page layout members: a page break per group, orientation and margins.
		/// </summary>
		bool PageByGroup
		{
			get;
			set;
		}
		
		bool LandScape//页面方向
		{
			set;
			get;
		}
		PageMargins PageMargins//页边距	
		{
			set;
			get;
		}
	}
}
