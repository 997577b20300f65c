// Stand-in for the Infragistics column header: caption, position among the shown columns, fixed (frozen) or not.
namespace Infragistics.Win.UltraWinGrid
{
	public partial class ColumnHeader
	{
		public string Caption { get; set; }
		public int VisiblePosition { get; set; }
		public bool Fixed { get; set; }
	}
}
