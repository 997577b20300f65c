// Stand-in for the Infragistics grid enumeration Activation: how a column's cells can be edited.
namespace Infragistics.Win.UltraWinGrid
{
	public enum Activation
	{
		AllowEdit,
		NoEdit
	}
}
