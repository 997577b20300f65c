// Stand-in for the Infragistics grid band: its columns, sorted columns and summaries.
namespace Infragistics.Win.UltraWinGrid
{
	public partial class UltraGridBand
	{
		private readonly ColumnsCollection columns = new ColumnsCollection();
		private readonly SortedColumnsCollection sortedColumns = new SortedColumnsCollection();
		private readonly SummarySettingsCollection summaries = new SummarySettingsCollection();

		public ColumnsCollection Columns
		{
			get { return columns; }
		}

		public SortedColumnsCollection SortedColumns
		{
			get { return sortedColumns; }
		}

		public SummarySettingsCollection Summaries
		{
			get { return summaries; }
		}

		public string SummaryFooterCaption { get; set; }
	}
}
