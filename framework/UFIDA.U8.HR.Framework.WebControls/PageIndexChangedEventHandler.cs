namespace UFIDA.U8.HR.Framework.WebControls
{
	/// <summary>A pager moved to another page or page size.</summary>
	public delegate void PageIndexChangedEventHandler(object sender, System.EventArgs e);
}
