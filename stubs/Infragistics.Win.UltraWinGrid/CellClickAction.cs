// Stand-in for the Infragistics grid enumeration CellClickAction: what a click on a cell does.
namespace Infragistics.Win.UltraWinGrid
{
	public enum CellClickAction
	{
		Default,
		RowSelect
	}
}
