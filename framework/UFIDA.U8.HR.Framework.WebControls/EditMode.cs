namespace UFIDA.U8.HR.Framework.WebControls
{
	/// <summary>
	/// How a voucher list shows its rows: Edit gives each editable item an input; View, Read and Live show the values.
	/// </summary>
	public enum EditMode
	{
		View,
		Read,
		Live,
		Edit
	}
}
