using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SelsaRo.U8.Ex.QueryDefinition;
using SelsaRo.U8.Report.BaseDefinition;

namespace SelsaRo.U8.CustomVoucher.EntityInfo
{
	/// <summary>
	/// An element of a voucher form: its kind (Type: "Label", "TextBox", "Grid", or a grid
	/// column's kind such as "TextBoxColumn"), caption, place and look, and the column it shows.
	/// </summary>
	public interface IInfo
	{
		string Name { get; }
		string Text { get; }
		string Type { get; }
		int Left { get; }
		int Top { get; }
		int Width { get; }
		int Height { get; }
		Color BackColor { get; }
		Color ForeColor { get; }
		Font Font { get; }
		/// <summary>The column shown (a grid: its table).</summary>
		string DataSource { get; }
	}

	/// <summary>An element taken from a layout element (a caption, a group box).</summary>
	public class Info : IInfo
	{
		private readonly string name, text, type, dataSource;
		private readonly Rectangle bounds;
		private readonly Color backColor, foreColor;
		private readonly Font font;

		public Info(string name, string text, string type, Rectangle bounds, Color backColor, Color foreColor, Font font, string dataSource)
		{
			this.name = name;
			this.text = text;
			this.type = type;
			this.bounds = bounds;
			this.backColor = backColor;
			this.foreColor = foreColor;
			this.font = font;
			this.dataSource = dataSource ?? "";
		}

		public Info(Drawing d) : this(d.Name, d.Text, d.Type, d.getRects(), d.BackColor, d.ForeColor, d.Font, d is IDataSource ? ((IDataSource)d).getDataSource().Name : "")
		{
		}

		public string Name { get { return name; } }
		public string Text { get { return text; } }
		public string Type { get { return type; } }
		public int Left { get { return bounds.X; } }
		public int Top { get { return bounds.Y; } }
		public int Width { get { return bounds.Width; } }
		public int Height { get { return bounds.Height; } }
		public Color BackColor { get { return backColor; } }
		public Color ForeColor { get { return foreColor; } }
		public Font Font { get { return font; } }
		public string DataSource { get { return dataSource; } }
	}

	/// <summary>
	/// An element bound to a column: its data item (the dictionary's description of the column,
	/// null when it has none), decimals, and how it shows text (several lines when the layout
	/// lets it grow) or pictures.
	/// </summary>
	public class ColumnInfo : Info
	{
		private readonly DataItem dataItem;
		private readonly PrecisionType precision;
		private readonly PictureBoxSizeMode sizeMode;
		private readonly bool multiLine;

		public ColumnInfo(string name, string text, string type, Rectangle bounds, Color backColor, Color foreColor, Font font, string dataSource, DataItem dataItem, PrecisionType precision, PictureBoxSizeMode sizeMode, bool multiLine)
			: base(name, text, type, bounds, backColor, foreColor, font, dataSource)
		{
			this.dataItem = dataItem;
			this.precision = precision;
			this.sizeMode = sizeMode;
			this.multiLine = multiLine;
		}

		public DataItem DataItem { get { return dataItem; } }
		public PrecisionType Precision { get { return precision; } }
		public PictureBoxSizeMode SizeMode { get { return sizeMode; } }
		public bool MultiLine { get { return multiLine; } }
	}

	/// <summary>
	/// A form or a part of it that holds elements: the voucher itself (Type "Voucher"), a group
	/// box, or a grid whose elements are its columns.
	/// </summary>
	public class EntityInfo : Info
	{
		private readonly List<IInfo> elements = new List<IInfo>();
		private readonly int rowHeaderWidth;

		public EntityInfo(string name, string text, string type, Rectangle bounds, Color backColor, Color foreColor, Font font, string dataSource, int rowHeaderWidth)
			: base(name, text, type, bounds, backColor, foreColor, font, dataSource)
		{
			this.rowHeaderWidth = rowHeaderWidth;
		}

		/// <summary>
		/// The form of a display template's layout: each element inside the form band, those in a
		/// group box under it, a grid with its columns; fields find their data item among items.
		/// </summary>
		public EntityInfo(ISerializeServer layout, DataItems items)
			: this(layout.IReport.Name, layout.IReport.Text, "Voucher", new Rectangle(layout.IReport.Location, layout.IReport.Size), layout.IReport.BackColor, layout.IReport.ForeColor, layout.IReport.Font, layout.IReport.DataSource.Name, 0)
		{
			List<Drawing> drawings = new List<Drawing>();
			foreach (Drawing d in layout.Drawings)
				if (!(d is Bound) && d.Visible)
					drawings.Add(d);
			drawings.Sort(delegate(Drawing a, Drawing b) { return a.Y != b.Y ? a.Y.CompareTo(b.Y) : a.X.CompareTo(b.X); });
			Fill(this, drawings, null, items);
		}

		private static void Fill(EntityInfo parent, List<Drawing> drawings, Drawing box, DataItems items)
		{
			foreach (Drawing d in drawings)
			{
				if (d == box || Container(drawings, d) != box)
					continue;
				if (d is GroupBoxRect)
				{
					EntityInfo group = new EntityInfo(d.Name, d.Text, d.Type, d.getRects(), d.BackColor, d.ForeColor, d.Font, "", 0);
					Fill(group, drawings, d, items);
					parent.elements.Add(group);
				}
				else if (d is IGrid)
					parent.elements.Add(Grid(d, items));
				else if (d is IDataSource)
				{
					string column = ((IDataSource)d).getDataSource().Name;
					PictureBoxSizeMode sizeMode = d is IPicture ? ((IPicture)d).SizeMode : PictureBoxSizeMode.Normal;
					parent.elements.Add(new ColumnInfo(d.Name, d.Text, d.Type, d.getRects(), d.BackColor, d.ForeColor, d.Font, column, Item(items, column), d is IPrecision ? Precision(((IPrecision)d).Precision) : PrecisionType.None, sizeMode, d.AutoHeight));
				}
				else
					parent.elements.Add(new Info(d));
			}
		}

		/// <summary>The innermost group box around an element, null when none.</summary>
		private static Drawing Container(List<Drawing> drawings, Drawing d)
		{
			Drawing box = null;
			foreach (Drawing b in drawings)
				if (b is GroupBoxRect && b != d && b.getRects().Contains(d.getRects()) && (box == null || box.getRects().Contains(b.getRects())))
					box = b;
			return box;
		}

		private static EntityInfo Grid(Drawing d, DataItems items)
		{
			IGrid grid = (IGrid)d;
			EntityInfo info = new EntityInfo(d.Name, d.Text, d.Type, d.getRects(), d.BackColor, d.ForeColor, d.Font, ((IDataSource)d).getDataSource().Name, grid.RowHeaderWidth);
			Columns columns = grid.getColumns();
			for (int i = 0; i < columns.Count; i++)
			{
				Column c = columns[i];
				string name = c.getMapName().Name;
				info.elements.Add(new ColumnInfo(c.Name, c.Caption, c.Type.ToString(), new Rectangle(0, 0, c.GetWidth(), 0), d.BackColor, d.ForeColor, d.Font, name, Item(items, name), Precision(c.Precision), PictureBoxSizeMode.Zoom, false));
			}
			return info;
		}

		private static DataItem Item(DataItems items, string column)
		{
			if (items != null)
				foreach (DataItem item in items)
					if (string.Equals(item.ColName, column, StringComparison.OrdinalIgnoreCase))
						return item;
			return null;
		}

		/// <summary>The voucher precision of a layout element's precision kind.</summary>
		public static PrecisionType Precision(SelsaRo.U8.Report.BaseDefinition.PrecisionType p)
		{
			switch (p)
			{
				case SelsaRo.U8.Report.BaseDefinition.PrecisionType.Money: return PrecisionType.cfNumberOfPrecision;
				case SelsaRo.U8.Report.BaseDefinition.PrecisionType.Weight: return PrecisionType.cfQuantityOfPrecision;
				case SelsaRo.U8.Report.BaseDefinition.PrecisionType.Rate: return PrecisionType.cfRoundingOfPrecision;
				case SelsaRo.U8.Report.BaseDefinition.PrecisionType.Quality: return PrecisionType.cfQualityOfPrecision;
				case SelsaRo.U8.Report.BaseDefinition.PrecisionType.PieceNum: return PrecisionType.cfPieceNumOfPrecision;
				case SelsaRo.U8.Report.BaseDefinition.PrecisionType.ExchangeRate: return PrecisionType.cfExchangeRateOfPrecision;
				case SelsaRo.U8.Report.BaseDefinition.PrecisionType.TaxRate: return PrecisionType.cfExchangeOfPrecision;
				case SelsaRo.U8.Report.BaseDefinition.PrecisionType.BillPrice: return PrecisionType.cfBillPriceOfPrecision;
				default: return PrecisionType.None;
			}
		}

		public int RowHeaderWidth
		{
			get { return rowHeaderWidth; }
		}

		public IInfo[] getElements()
		{
			return elements.ToArray();
		}
	}
}
