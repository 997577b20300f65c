// Stand-in for the Infragistics grid enumeration SummaryPosition: where a summary is placed.
namespace Infragistics.Win.UltraWinGrid
{
	public enum SummaryPosition
	{
		Default,
		Right
	}
}
