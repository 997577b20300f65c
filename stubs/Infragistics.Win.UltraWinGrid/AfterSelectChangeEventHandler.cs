// Stand-in for the Infragistics selection change handler.
namespace Infragistics.Win.UltraWinGrid
{
	public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
}
