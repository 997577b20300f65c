// Stand-in for the Infragistics grid enumeration SummaryType: the kinds of summary.
namespace Infragistics.Win.UltraWinGrid
{
	public enum SummaryType
	{
		Average,
		Custom
	}
}
