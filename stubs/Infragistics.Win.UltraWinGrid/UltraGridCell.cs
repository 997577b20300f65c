// Stand-in for the Infragistics grid cell: the value of a row in a column; setting it writes the row's data (a bound
// column) or the row's own value (an unbound column).
namespace Infragistics.Win.UltraWinGrid
{
	public partial class UltraGridCell
	{
		private readonly UltraGridRow row;
		private readonly UltraGridColumn column;

		internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
		{
			this.row = row;
			this.column = column;
		}

		public object Value
		{
			get { return row.GetCellValue(column); }
			set { row.SetCellValue(column, value); }
		}
	}
}
