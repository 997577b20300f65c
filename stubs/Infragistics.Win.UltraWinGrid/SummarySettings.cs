// Stand-in for the Infragistics summary settings: what is summed (type, source column, custom calculator), how its
// text is formatted and where it is shown.
namespace Infragistics.Win.UltraWinGrid
{
	public partial class SummarySettings
	{
		public SummaryType SummaryType { get; internal set; }
		public UltraGridColumn SourceColumn { get; internal set; }
		public ICustomSummaryCalculator CustomSummaryCalculator { get; internal set; }
		public string DisplayFormat { get; set; }
		public SummaryDisplayAreas SummaryDisplayArea { get; set; }
	}
}
