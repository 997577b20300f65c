// Stand-in for the portal's selection event handler.
namespace UFIDA.U8.Portal.Framework.Viewers
{
	public delegate void SelectionEventHandler(SelectionEventArgs args);
}
