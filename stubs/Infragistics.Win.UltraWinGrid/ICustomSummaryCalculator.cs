// Stand-in for the Infragistics custom summary calculator: begun, fed each row, then asked for the value.
namespace Infragistics.Win.UltraWinGrid
{
	public partial interface ICustomSummaryCalculator
	{
		void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows);
		void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row);
		object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows);
	}
}
