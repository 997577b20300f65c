namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// ISort 的摘要说明。
	/// </summary>
	public interface ISort
	{
		/// <summary>
		/// Sort order, Asc or Desc.
		/// </summary>
		SortDirection SortDirection
		{
			get;
			set;
		}
	}
}
