namespace UFIDA.U8.HR.Framework.WebControls
{
	/// <summary>
	/// What a LabelEx does with its Url: nothing, a link, or a script run when the mouse is pressed on it.
	/// </summary>
	public enum LabelExUrlType
	{
		None,
		Url,
		MouseDown
	}
}
