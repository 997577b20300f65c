// Stand-in for the Infragistics cells of a grid row, by column or column key.
namespace Infragistics.Win.UltraWinGrid
{
	public partial class CellsCollection
	{
		private readonly UltraGridRow row;

		internal CellsCollection(UltraGridRow row)
		{
			this.row = row;
		}

		public UltraGridCell this[UltraGridColumn column]
		{
			get { return new UltraGridCell(row, column); }
		}

		public UltraGridCell this[string key]
		{
			get { return new UltraGridCell(row, row.Grid.DisplayLayout.Bands[0].Columns[key]); }
		}
	}
}
