// Stand-in for the Infragistics grid's selection.
namespace Infragistics.Win.UltraWinGrid
{
	public partial class Selected
	{
		internal Selected(SelectedRowsCollection rows)
		{
			Rows = rows;
		}

		public SelectedRowsCollection Rows { get; private set; }
	}
}
