// Stand-in for the Infragistics grid column: key (the data field it shows, or an unbound column's name), data type,
// header, width, visibility, alignment and how its cells are edited and clicked.
using System;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	public partial class UltraGridColumn
	{
		private readonly ColumnHeader header = new ColumnHeader();
		private readonly Appearance cellAppearance = new Appearance();

		public UltraGridColumn()
		{
			DataType = typeof(string);
			Width = 100;
			CellActivation = Activation.AllowEdit;
		}

		public string Key { get; set; }
		public Type DataType { get; set; }
		public bool Hidden { get; set; }
		public int Width { get; set; }
		public bool LockedWidth { get; set; }
		public Activation CellActivation { get; set; }
		public CellClickAction CellClickAction { get; set; }
		public EmbeddableEditorBase Editor { get; set; }

		public ColumnHeader Header
		{
			get { return header; }
		}

		public Appearance CellAppearance
		{
			get { return cellAppearance; }
		}
	}
}
