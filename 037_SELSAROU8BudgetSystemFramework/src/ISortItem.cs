namespace SELSARO.U8.Budget.SystemFramework
{
	/// <summary>
	/// ISortItem 的摘要说明。
	/// </summary>
	public interface ISortItem
	{
    /// <summary>
    /// Code and name of an item used for sorting.
    /// </summary>
    string SortItemCode { get; }
    string SortItemName { get; }
	}
}
