// Stand-in for the Infragistics row double-click handler.
namespace Infragistics.Win.UltraWinGrid
{
	public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
}
