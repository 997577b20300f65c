// Stand-in for the Infragistics grid's default settings: row height, header and row appearance, row selectors.
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	public partial class UltraGridOverride
	{
		private readonly Appearance headerAppearance = new Appearance();
		private readonly Appearance rowAppearance = new Appearance();
		private readonly Appearance rowSelectorAppearance = new Appearance();

		public UltraGridOverride()
		{
			DefaultRowHeight = 20;
			RowSelectorWidth = 20;
		}

		public int DefaultRowHeight { get; set; }
		public RowSelectorNumberStyle RowSelectorNumberStyle { get; set; }
		public int RowSelectorWidth { get; set; }

		/// <summary>
		/// Get-only here; in Infragistics this and the other two appearances can also be assigned.
		/// </summary>
		public Appearance HeaderAppearance
		{
			get { return headerAppearance; }
		}

		public Appearance RowAppearance
		{
			get { return rowAppearance; }
		}

		public Appearance RowSelectorAppearance
		{
			get { return rowSelectorAppearance; }
		}
	}
}
