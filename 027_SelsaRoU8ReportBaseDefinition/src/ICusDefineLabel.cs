namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// ICusDefineLabel 的摘要说明。
	/// </summary>
	public interface ICusDefineLabel 
	{
		/// <summary>
		/// Selects which free or custom-defined field this label shows.
		/// </summary>
		CusDefineType CusDefine
		{
			get;
			set;
		}
	}
}
