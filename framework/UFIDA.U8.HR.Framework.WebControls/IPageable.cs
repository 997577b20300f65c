namespace UFIDA.U8.HR.Framework.WebControls
{
	/// <summary>
	/// A list a pager pages: its page size, its page (from 0) and how many records it has in all.
	/// </summary>
	public interface IPageable
	{
		int PageSize { get; set; }
		int PageIndex { get; set; }
		int RecordCount { get; }
	}
}
