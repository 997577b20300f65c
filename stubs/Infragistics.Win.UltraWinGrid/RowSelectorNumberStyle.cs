// Stand-in for the Infragistics grid enumeration RowSelectorNumberStyle: what the row selectors show.
namespace Infragistics.Win.UltraWinGrid
{
	public enum RowSelectorNumberStyle
	{
		None,
		RowIndex
	}
}
