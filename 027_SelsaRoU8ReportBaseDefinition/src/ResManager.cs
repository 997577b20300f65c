namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// Anchors the toolbox bitmaps of the elements (ToolboxBitmap(typeof(ResManager), "x.bmp")):
	/// they are looked up among this assembly's resources under this type's namespace.
	/// </summary>
	internal sealed class ResManager
	{
		private ResManager()
		{
		}
	}
}
