// Stand-in for the Infragistics grid's summary display areas.
using System;

namespace Infragistics.Win.UltraWinGrid
{
	[Flags]
	public enum SummaryDisplayAreas
	{
		Default = 0,
		GroupByRowsFooter = 1,
		Bottom = 2
	}
}
