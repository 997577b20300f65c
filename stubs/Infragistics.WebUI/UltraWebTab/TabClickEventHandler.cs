// Stand-in for the Infragistics tab click event handler.
namespace Infragistics.WebUI.UltraWebTab
{
	public delegate void TabClickEventHandler(object sender, WebTabEvent e);
}
