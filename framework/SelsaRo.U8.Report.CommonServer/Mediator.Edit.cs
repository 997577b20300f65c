/*
 * Adds, deletes, copies, pastes, aligns, borders and auto-arranges the elements of the open
 * layout, working on the same drawings, bounds and selection that the canvas code keeps. Create
 * makes an element with a fresh name; the element is then added to drawings, given a band with
 * ReParent and wired with Hook, while bands also enter bounds and get band_yChanged. Each editing
 * command ends by calling Changed, so it becomes one undo step, then refreshes the property combo,
 * properties, scroll bars or canvas as the change needs. The two dialogs, one for picking columns
 * and one for layout settings, are plain forms built on the spot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelsaRo.U8.Ex.CustomControls;
using SelsaRo.U8.Ex.Filter;
using SelsaRo.U8.Ex.ResourceServer;
using SelsaRo.U8.Report.BaseDefinition;

namespace SelsaRo.U8.Report.CommonServer
{
	public partial class Mediator
	{
		/// <summary>
		/// Clones taken at copy time, so later edits to the originals do not reach the next paste;
		/// bands are never held.
		/// </summary>
		private readonly List<Drawing> clipboard = new List<Drawing>();

		#region 添加元素
		/// <summary>
		/// Toolbox types that create a band rather than an element.
		/// </summary>
		private static readonly string[] bandTypes = { "PageHeader", "ReportHeader", "PageTitle", "GroupHeader", "DetailBand", "GroupSummary", "PageSummary", "ReportSummary", "PageFooter" };

		/// <summary>
		/// A new element of the kind the toolbox names, at a point of the layout (a band is added
		/// to the bands instead).
		/// </summary>
		private void Place(string type, Point p)
		{
			Drawing d = Create(type, p);
			if (d == null)
				return;
			if (d is Bound)
			{
				// A band for which bounds.Add returns a negative index is dropped, and nothing is
				// recorded.
				if (bounds.Add((Bound)d) < 0)
					return;
				((Bound)d).yChanged += new EventHandler(band_yChanged);
				drawings.Add(d);
				bounds.calcPosition(new EventHandler(band_yChanged));
			}
			else
			{
				drawings.Add(d);
				ReParent(d);
			}
			Hook(d);
			selection.Clear();
			selection.Add(d);
			Changed();
			FillPropertyCombo();
			ShowProperties();
			ShowScrollBars();
			Invalidate();
		}

		private string NewName(string type)
		{
			int n = 1;
			// The first free number from 1, checked against every drawing's name, bands included:
			// with Label1 and Label2 in use, Label3.
			while (NameUsed(type + n))
				n++;
			return type + n;
		}

		private bool NameUsed(string name)
		{
			foreach (Drawing d in drawings)
				if (d.Name == name)
					return true;
			return false;
		}

		private Drawing Create(string type, Point p)
		{
			string name = NewName(type);
			if (Array.IndexOf(bandTypes, type) >= 0)
				return new Bound(0, p.Y, layout.IReport.Size.Width, 60, name, type, type);
			switch (type)
			{
				case "SideLabel": return new SideLabelRect(p.X, p.Y, 80, 20, name, name, type);
				case "DBText": return new DBTextRect(p.X, p.Y, 100, 20, name, name, type);
				case "DBImage": return new DBImageRect(p.X, p.Y, 100, 60, name, "", type);
				// Image and RefBox are built with their parameterless constructors and set up
				// through Init.
				case "Image": return Init(new ImageRect(), p, 100, 60, name, "", type);
				case "SubReport": return new SubReportRect(p.X, p.Y, 200, 80, name, name, type);
				case "Expression": return new ExpressionRect(p.X, p.Y, 100, 20, name, name, type);
				case "GroupObject": return new GroupObjectRect(p.X, p.Y, 100, 20, name, name, type);
				case "SortObject": return new SortObjectRect(p.X, p.Y, 100, 20, name, name, type);
				case "Label": return new LabelRect(p.X, p.Y, 80, 21, name, name, type);
				case "TextBox": return new TextBoxRect(p.X, p.Y, 150, 21, name, "", type);
				case "Grid": return new GridRect(p.X, p.Y, 400, 150, name, name);
				case "PictureBox": return new PictureBoxRect(p.X, p.Y, 100, 80, name, "", type);
				case "ComboBox": return new ComboBoxRect(p.X, p.Y, 150, 21, name, "", type);
				case "RefBox": return Init(new RefBoxRect(), p, 150, 21, name, "", type);
				case "DatetimePicker": return new DatetimePickerRect(p.X, p.Y, 150, 21, name, "");
				case "CheckBox": return new CheckBoxRect(p.X, p.Y, 100, 21, name, name);
				case "RadioButton": return new RadioButtonRect(p.X, p.Y, 100, 21, name, name);
				case "GroupBox": return new GroupBoxRect(p.X, p.Y, 200, 100, name, name);
			}
			// An unknown type gives null, which Place treats as nothing to place.
			return null;
		}

		private static Drawing Init(Drawing d, Point p, int w, int h, string name, string text, string type)
		{
			d.Location = p;
			d.Size = new Size(w, h);
			d.Name = name;
			d.Type = type;
			d.setText(text);
			return d;
		}

		/// <summary>
		/// Adds the columns the user picks from the data source: a caption and a field for each,
		/// one under the other in the header band (the voucher's form, the report's report header
		/// or the first band).
		/// </summary>
		public void AddHeaderItem()
		{
			if (layout == null)
				return;
			// A voucher with a HeaderSource offers its header columns; otherwise the report's data
			// source is used.
			string source = layout.IReport is IVoucher && ((IVoucher)layout.IReport).HeaderSource != null && ((IVoucher)layout.IReport).HeaderSource != "" ? ((IVoucher)layout.IReport).HeaderSource : layout.IReport.DataSource.Name;
			List<DictionaryDesp> columns = PickColumns(source);
			if (columns.Count == 0)
				return;
			// The header goes into the report header band, else the detail band, else the first
			// band.
			Bound band = Band("ReportHeader") ?? Band("DetailBand") ?? (bounds.Count > 0 ? bounds[0] : null);
			bool voucher = layout.IReport is IVoucher;
			// Rows start 10 below the band's top, or 8 below the band's lowest element when that
			// is further down.
			int y = band == null ? 10 : band.Y + 10;
			foreach (Drawing d in ElementsOf(band))
				y = Math.Max(y, d.Y + d.Height + 8);
			foreach (DictionaryDesp c in columns)
			{
				// A voucher gets TextBox fields and Label captions, a report DBText fields and
				// SideLabel captions; fields go at x 110, captions at x 10.
				Drawing field = voucher ? Create("TextBox", new Point(110, y)) : Create("DBText", new Point(110, y));
				field.Name = c.Name;
				((IDataSource)field).getDataSource().Bind(new DataSource(c.Name, c.Caption, c.Type));
				if (voucher)
					field.setText("");
				Drawing caption = voucher ? Create("Label", new Point(10, y)) : Create("SideLabel", new Point(10, y));
				// The caption gets a unique name made from lbl plus the column name, and a label
				// is linked to its field through DataItemDrawing so SyncText, autoText and
				// autoLayout can find it.
				caption.Name = NewName("lbl" + c.Name);
				caption.setText(c.Caption);
				if (caption is LabelRect)
					((LabelRect)caption).DataItemDrawing = field.Name;
				foreach (Drawing d in new Drawing[] { caption, field })
				{
					drawings.Add(d);
					ReParent(d);
					Hook(d);
				}
				// Each row advances by the field's height, at least 21, plus 8: with an empty band
				// at Y 0, rows sit at 10, 39 and 68.
				y += Math.Max(field.Height, 21) + 8;
			}
			// The band is grown to reach past the last row.
			Grow(band, y);
			Changed();
			FillPropertyCombo();
			ShowScrollBars();
			Invalidate();
		}

		/// <summary>
		/// Adds the body columns the user picks: a grid over them on a voucher, a field per column
		/// across the detail band of a report.
		/// </summary>
		public void AddDetailItem()
		{
			if (layout == null)
				return;
			List<DictionaryDesp> columns = PickColumns(layout.IReport.DataSource.Name);
			if (columns.Count == 0)
				return;
			Bound band = Band("DetailBand") ?? (bounds.Count > 0 ? bounds[0] : null);
			int top = band == null ? 10 : band.Y + 4;
			if (layout.IReport is IVoucher)
			{
				// On a voucher the grid goes 10 below the band's lowest element.
				foreach (Drawing d in ElementsOf(band))
					top = Math.Max(top, d.Y + d.Height + 10);
				GridRect grid = (GridRect)Create("Grid", new Point(10, top));
				// The grid binds to the report's data source and gets one column per pick, keyed,
				// mapped and captioned from the dictionary.
				grid.DataSource.Bind(new DataSource(layout.IReport.DataSource.Name, layout.IReport.DataSource.Caption, ""));
				Columns cols = new Columns();
				foreach (DictionaryDesp c in columns)
				{
					Column col = new Column(c.Name);
					col.MapName = new DataSource(c.Name, c.Caption, c.Type);
					col.Caption = c.Caption;
					cols.Add(col);
				}
				grid.Columns = cols;
				drawings.Add(grid);
				ReParent(grid);
				Hook(grid);
				Grow(band, grid.Y + grid.Height + 10);
			}
			else
			{
				// Report fields are placed side by side on one line, 4 below the band's top:
				// 100-wide DBText fields land at x 10, 114 and 218.
				int x = 10;
				foreach (DictionaryDesp c in columns)
				{
					Drawing field = Create("DBText", new Point(x, top));
					field.Name = c.Name;
					((IDataSource)field).getDataSource().Bind(new DataSource(c.Name, c.Caption, c.Type));
					drawings.Add(field);
					ReParent(field);
					Hook(field);
					x += field.Width + 4;
				}
			}
			Changed();
			FillPropertyCombo();
			ShowScrollBars();
			Invalidate();
		}

		/// <summary>
		/// The first band of the type in bounds order, or null.
		/// </summary>
		private Bound Band(string type)
		{
			foreach (Bound b in bounds)
				if (b.Type == type)
					return b;
			return null;
		}

		private void Grow(Bound band, int bottom)
		{
			// Bands only grow here: a bottom at or above the band's current bottom changes
			// nothing.
			if (band == null || bottom <= band.Y + band.Height)
				return;
			band.Height = bottom - band.Y;
			bounds.calcPosition(new EventHandler(band_yChanged));
		}

		/// <summary>
		/// The columns of a data source the user checks in a list.
		/// </summary>
		private List<DictionaryDesp> PickColumns(string source)
		{
			List<DictionaryDesp> picked = new List<DictionaryDesp>();
			using (Form f = new Form())
			{
				CheckedListBox list = new CheckedListBox();
				list.Dock = DockStyle.Fill;
				list.CheckOnClick = true;
				foreach (DictionaryDesp c in IDataDictionary.getColumnsOfTV(source))
					list.Items.Add(new ColumnItem(c));
				Button ok = new Button();
				ok.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.OK");
				ok.DialogResult = DialogResult.OK;
				ok.Dock = DockStyle.Bottom;
				f.Text = source;
				f.ClientSize = new Size(260, 360);
				f.StartPosition = FormStartPosition.CenterParent;
				f.Controls.Add(list);
				f.Controls.Add(ok);
				f.AcceptButton = ok;
				// Only OK returns the checked columns, in list order; closing the form any other
				// way returns the empty list, which callers treat as nothing to add.
				if (f.ShowDialog() == DialogResult.OK)
					foreach (ColumnItem item in list.CheckedItems)
						picked.Add(item.Column);
			}
			return picked;
		}

		private class ColumnItem
		{
			public readonly DictionaryDesp Column;

			public ColumnItem(DictionaryDesp c)
			{
				Column = c;
			}

			public override string ToString()
			{
				// The list shows a column as its caption with its name in parentheses, or just the
				// name when there is no caption.
				return Column.Caption != "" ? Column.Caption + " (" + Column.Name + ")" : Column.Name;
			}
		}
		#endregion

		#region 删除 复制 粘贴 全选
		/// <summary>
		/// Deletes the selected elements; a selected band (not the detail band) goes with its
		/// elements.
		/// </summary>
		public void delDrawing()
		{
			if (layout == null || selection.Count == 0)
				return;
			foreach (Drawing d in selection)
			{
				if (d is Bound)
				{
					// The detail band is never deleted, though other selected elements still are.
					if (d.Type == "DetailBand")
						continue;
					// Deleting a band removes the elements ElementsOf gives for it, then the band
					// itself from both bounds and drawings.
					foreach (Drawing e in ElementsOf((Bound)d))
						drawings.Remove(e);
					bounds.Remove((Bound)d);
				}
				drawings.Remove(d);
			}
			bounds.calcPosition(new EventHandler(band_yChanged));
			selection.Clear();
			Changed();
			FillPropertyCombo();
			ShowProperties();
			Invalidate();
		}

		public void copy()
		{
			clipboard.Clear();
			// Bands are not copied.
			foreach (Drawing d in selection)
				if (!(d is Bound))
					clipboard.Add(d.Clone());
		}

		/// <summary>
		/// Pastes copies of what was copied, 10 pixels lower right, under new names.
		/// </summary>
		public void paste()
		{
			if (layout == null || clipboard.Count == 0)
				return;
			selection.Clear();
			foreach (Drawing c in clipboard)
			{
				// Each paste clones the clipboard again, so pasting twice gives separate objects;
				// positions come from the copied ones, so every paste of the same copy lands at
				// the same 10-pixel offset.
				Drawing d = c.Clone();
				// Names start over from the type, because the copies carry the originals' names.
				d.Name = NewName(d.Type);
				d.Location = new Point(d.X + 10, d.Y + 10);
				drawings.Add(d);
				ReParent(d);
				Hook(d);
				selection.Add(d);
			}
			Changed();
			FillPropertyCombo();
			ShowProperties();
			Invalidate();
		}

		/// <summary>
		/// Selects every element of the band of the selection (of all bands when none).
		/// </summary>
		public void bandselect()
		{
			if (layout == null)
				return;
			Bound band = null;
			if (selection.Count > 0)
				band = selection[0] as Bound ?? bounds[new Point(Math.Max(0, selection[0].X), selection[0].Y)];
			selection.Clear();
			foreach (Drawing d in drawings)
				if (!(d is Bound) && (band == null || ElementsOf(band).Contains(d)))
					selection.Add(d);
			ShowProperties();
			Invalidate();
		}
		#endregion

		#region 对齐 大小 边框
		private delegate void Edit(Drawing first, Drawing d);

		/// <summary>
		/// Applies an edit to each selected element, measured against the first one selected.
		/// </summary>
		private void EachSelected(Edit edit)
		{
			// Bands are left out. items[0] is the first non-band in selection order: the first one
			// clicked, or for a rubber-band selection the first in drawings.
			List<Drawing> items = new List<Drawing>();
			foreach (Drawing d in selection)
				if (!(d is Bound))
					items.Add(d);
			if (items.Count == 0)
				return;
			// The edit also runs on items[0] itself, where aligning or sizing against itself
			// changes nothing.
			foreach (Drawing d in items)
				edit(items[0], d);
			Changed();
			ShowProperties();
			Invalidate();
		}

		public void VerticalLeftAlign() { EachSelected(delegate(Drawing f, Drawing d) { d.X = f.X; }); }
		/// <summary>
		/// Right edges meet: with the first at X 100 and width 80, a 50-wide element moves to X
		/// 130.
		/// </summary>
		public void VerticalRightAlign() { EachSelected(delegate(Drawing f, Drawing d) { d.X = f.X + f.Width - d.Width; }); }
		public void HerizontalTopAlign() { EachSelected(delegate(Drawing f, Drawing d) { d.Y = f.Y; }); }
		public void HerizontalBottomAlign() { EachSelected(delegate(Drawing f, Drawing d) { d.Y = f.Y + f.Height - d.Height; }); }
		public void SameWidth() { EachSelected(delegate(Drawing f, Drawing d) { d.Width = f.Width; }); }
		public void SameHeight() { EachSelected(delegate(Drawing f, Drawing d) { d.Height = f.Height; }); }
		public void SameBoth() { EachSelected(delegate(Drawing f, Drawing d) { d.Width = f.Width; d.Height = f.Height; }); }

		public void LeftBorder() { ToggleBorder("Left"); }
		public void TopBorder() { ToggleBorder("Top"); }
		public void RightBorder() { ToggleBorder("Right"); }
		public void BottomBorder() { ToggleBorder("Bottom"); }
		public void AllBorder() { EachSelected(delegate(Drawing f, Drawing d) { SetBorders(d, true); }); }
		public void NoneBorder() { EachSelected(delegate(Drawing f, Drawing d) { SetBorders(d, false); }); }

		/// <summary>
		/// Turns a side on for the whole selection when the first selected element lacks it, off
		/// when it has it.
		/// </summary>
		private void ToggleBorder(string side)
		{
			bool on = false;
			bool first = true;
			EachSelected(delegate(Drawing f, Drawing d)
			{
				// The new state is read from the first element before its own side changes, then
				// applied to all.
				if (first)
					on = !Side(f.BorderSide, side);
				first = false;
				switch (side)
				{
					case "Left": d.BorderSide.Left = on; break;
					case "Top": d.BorderSide.Top = on; break;
					case "Right": d.BorderSide.Right = on; break;
					default: d.BorderSide.Bottom = on; break;
				}
			});
		}

		private static bool Side(BorderSide b, string side)
		{
			// Any side name other than Left, Top or Right reads Bottom.
			return side == "Left" ? b.Left : side == "Top" ? b.Top : side == "Right" ? b.Right : b.Bottom;
		}

		private static void SetBorders(Drawing d, bool on)
		{
			d.BorderSide.Left = on;
			d.BorderSide.Top = on;
			d.BorderSide.Right = on;
			d.BorderSide.Bottom = on;
		}

		/// <summary>
		/// Sets the selected elements side by side from the first one, left to right.
		/// </summary>
		public void HerizontalJoin()
		{
			// Sorted by X, each element starts at the previous one's right edge on the leftmost
			// one's top: A at X 10 with width 50 puts B at X 60.
			List<Drawing> items = SortedSelection(true);
			for (int i = 1; i < items.Count; i++)
			{
				items[i].X = items[i - 1].X + items[i - 1].Width;
				items[i].Y = items[0].Y;
			}
			// With one element nothing moves, so no undo step is recorded.
			if (items.Count > 1)
			{
				Changed();
				Invalidate();
			}
		}

		/// <summary>
		/// Stacks the selected elements under the first one, top to bottom.
		/// </summary>
		public void VerticalJoin()
		{
			// Sorted by Y, each element goes right under the previous one, at the topmost one's X.
			List<Drawing> items = SortedSelection(false);
			for (int i = 1; i < items.Count; i++)
			{
				items[i].Y = items[i - 1].Y + items[i - 1].Height;
				items[i].X = items[0].X;
			}
			if (items.Count > 1)
			{
				Changed();
				Invalidate();
			}
		}

		private List<Drawing> SortedSelection(bool byX)
		{
			List<Drawing> items = new List<Drawing>();
			foreach (Drawing d in selection)
				if (!(d is Bound))
					items.Add(d);
			items.Sort(delegate(Drawing a, Drawing b) { return byX ? a.X.CompareTo(b.X) : a.Y.CompareTo(b.Y); });
			return items;
		}
		#endregion

		#region 自动排列
		/// <summary>
		/// Clears the line-start flag of every element.
		/// </summary>
		public void ClearAllLineFlag()
		{
			if (layout == null)
				return;
			// Without LineBeginner flags, autoLayout breaks lines only by column count or width.
			foreach (Drawing d in drawings)
				d.LineBeginner = false;
			Changed();
			Invalidate();
		}

		/// <summary>
		/// Sets each caption label to the caption of the field it belongs to.
		/// </summary>
		public void SyncText()
		{
			if (layout == null)
				return;
			foreach (Drawing d in drawings)
			{
				LabelRect label = d as LabelRect;
				Drawing field = label == null ? null : Find(label.DataItemDrawing);
				// Labels whose field has an empty caption keep their text.
				if (field is IDataSource && ((IDataSource)field).getDataSource().Caption != "")
					label.Text = ((IDataSource)field).getDataSource().Caption;
			}
			Changed();
			Invalidate();
		}

		/// <summary>
		/// Puts each caption label just left of its field, on the field's line.
		/// </summary>
		public void autoText()
		{
			if (layout == null)
				return;
			foreach (Drawing d in drawings)
			{
				LabelRect label = d as LabelRect;
				Drawing field = label == null ? null : Find(label.DataItemDrawing);
				if (field == null)
					continue;
				// Centering uses integer division: a 21-high field at Y 40 puts a 20-high label at
				// Y 40. The label's right edge ends 2 pixels left of the field.
				label.Y = field.Y + (field.Height - label.Height) / 2;
				label.X = field.X - label.Width - 2;
				label.TextAlign = ContentAlignment.MiddleRight;
			}
			Changed();
			Invalidate();
		}

		private Drawing Find(string name)
		{
			if (name == null || name == "")
				return null;
			foreach (Drawing d in drawings)
				if (d.Name == name)
					return d;
			return null;
		}

		public void autoLayout()
		{
			// A voucher uses its stored layoutSpec; anything else, or a voucher without one, uses
			// a default LayoutSpec.
			LayoutSpec spec = layout != null && layout.IReport is Voucher ? ((Voucher)layout.IReport).layoutSpec : null;
			autoLayout(spec ?? new LayoutSpec());
		}

		/// <summary>
		/// Lays the template out with the canvas settings stored for the view.
		/// </summary>
		public void autoLayout(string viewGuid)
		{
			autoLayout(new LayoutSpec(IDataDictionary.GetLayoutSpecByViewGuid(viewGuid)));
		}

		/// <summary>
		/// Edits the layout settings, then lays the template out with them.
		/// </summary>
		public void layoutDefine()
		{
			if (layout == null)
				return;
			LayoutSpec spec = layout.IReport is Voucher && ((Voucher)layout.IReport).layoutSpec != null ? ((Voucher)layout.IReport).layoutSpec : new LayoutSpec();
			using (Form f = new Form())
			{
				PropertyGrid grid = new PropertyGrid();
				grid.Dock = DockStyle.Fill;
				// The grid edits spec through LayoutSpecView, which writes into it directly.
				grid.SelectedObject = new LayoutSpecView(spec);
				Button ok = new Button();
				ok.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.OK");
				ok.DialogResult = DialogResult.OK;
				ok.Dock = DockStyle.Bottom;
				f.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.AutoBodyStyle");
				f.ClientSize = new Size(320, 420);
				f.StartPosition = FormStartPosition.CenterParent;
				f.Controls.Add(grid);
				f.Controls.Add(ok);
				if (f.ShowDialog() != DialogResult.OK)
					return;
			}
			// Confirmed settings are kept on a voucher, then applied.
			if (layout.IReport is Voucher)
				((Voucher)layout.IReport).layoutSpec = spec;
			autoLayout(spec);
		}

		/// <summary>
		/// Arranges a voucher's captions and fields in columns (Cols to a line, or a new line at a
		/// field marked LineBeginner) with the grid under them; on a report, the elements of each
		/// band left to right.
		/// </summary>
		private void autoLayout(LayoutSpec spec)
		{
			if (layout == null)
				return;
			if (layout.IReport is IVoucher)
			{
				int col = 0, row = 0;
				List<Drawing> grids = new List<Drawing>();
				List<Drawing> fields = new List<Drawing>();
				foreach (Drawing d in drawings)
				{
					// Grids, labels, group boxes and bands are not fields; labels are moved with
					// their fields below.
					if (d is IGrid)
						grids.Add(d);
					else if (d is IVoucherDrawing && !(d is Bound) && !(d is LabelRect) && !(d is GroupBoxRect))
						fields.Add(d);
				}
				// Fields keep their reading order: by Y, then by X.
				fields.Sort(delegate(Drawing a, Drawing b) { return a.Y != b.Y ? a.Y.CompareTo(b.Y) : a.X.CompareTo(b.X); });
				foreach (Drawing field in fields)
				{
					// A new row starts when the row already holds Cols fields or the field is
					// marked LineBeginner, but never before a row's first field.
					if (col > 0 && (col >= spec.Cols || field.LineBeginner))
					{
						col = 0;
						row++;
					}
					// Each column is label, text and spacing wide. With Left 10, label 80, text
					// 120 and ColSpace 20, column 0 puts the label at 10 and the field at 90, and
					// column 1 puts the label at 230 and the field at 310.
					int x = spec.Left + col * (spec.HeaderLabelWidth + spec.HeaderTextWidth + spec.ColSpace);
					int y = spec.Top + row * spec.LineSpace;
					field.Location = new Point(x + spec.HeaderLabelWidth, y);
					field.Size = new Size(spec.HeaderTextWidth, spec.HeaderTextHeight);
					// Every label linked to the field through DataItemDrawing takes the label
					// cell.
					foreach (Drawing d in drawings)
						if (d is LabelRect && ((LabelRect)d).DataItemDrawing == field.Name)
						{
							d.Location = new Point(x, y);
							d.Size = new Size(spec.HeaderLabelWidth, spec.HeaderLabelHeight);
						}
					col++;
				}
				// Grids start on the line after the last row of fields and stack with LineSpace
				// between them, each GridWeight less twice Left wide.
				int top = spec.Top + (fields.Count == 0 ? 0 : row + 1) * spec.LineSpace;
				foreach (Drawing g in grids)
				{
					g.Location = new Point(spec.Left, top);
					g.Size = new Size(spec.GridWeight - 2 * spec.Left, spec.GridHeight);
					top += spec.GridHeight + spec.LineSpace;
				}
				// The report is CanvasWeight wide and at least CanvasHeight high, taller when the
				// grids need it, and every band takes the report's size.
				layout.IReport.Size = new Size(spec.CanvasWeight, Math.Max(spec.CanvasHeight, top + spec.GridBorder));
				foreach (Bound b in bounds)
					b.Size = layout.IReport.Size;
			}
			else
				foreach (Bound b in bounds)
				{
					List<Drawing> items = ElementsOf(b);
					items.Sort(delegate(Drawing a, Drawing c) { return a.Y != c.Y ? a.Y.CompareTo(c.Y) : a.X.CompareTo(c.X); });
					// On a report each band is refilled from 4 pixels in; an element wraps to a
					// new line when marked LineBeginner or when it would pass the report's width.
					// With width 300 and three 100-wide elements, they go to x 4 and 108, and the
					// third, which would end at 312, wraps.
					int x = 4, y = b.Y + 4, lineHeight = 0;
					foreach (Drawing d in items)
					{
						if (d.LineBeginner || x + d.Width > layout.IReport.Size.Width)
						{
							x = 4;
							y += lineHeight + 4;
							lineHeight = 0;
						}
						d.Location = new Point(x, y);
						x += d.Width + 4;
						lineHeight = Math.Max(lineHeight, d.Height);
					}
					// The band grows to 4 below its last line.
					Grow(b, y + lineHeight + 4);
				}
			Changed();
			ShowScrollBars();
			Invalidate();
		}

		/// <summary>
		/// The layout settings as the property grid shows them.
		/// </summary>
		private class LayoutSpecView
		{
			/// <summary>
			/// The property grid shows only these integer settings, and each setter writes straight
			/// into the wrapped LayoutSpec.
			/// </summary>
			private readonly LayoutSpec s;

			public LayoutSpecView(LayoutSpec s)
			{
				this.s = s;
			}

			public int Cols { get { return s.Cols; } set { s.Cols = value; } }
			public int ColSpace { get { return s.ColSpace; } set { s.ColSpace = value; } }
			public int LineSpace { get { return s.LineSpace; } set { s.LineSpace = value; } }
			public int Top { get { return s.Top; } set { s.Top = value; } }
			public int Left { get { return s.Left; } set { s.Left = value; } }
			public int HeaderLabelWidth { get { return s.HeaderLabelWidth; } set { s.HeaderLabelWidth = value; } }
			public int HeaderLabelHeight { get { return s.HeaderLabelHeight; } set { s.HeaderLabelHeight = value; } }
			public int HeaderTextWidth { get { return s.HeaderTextWidth; } set { s.HeaderTextWidth = value; } }
			public int HeaderTextHeight { get { return s.HeaderTextHeight; } set { s.HeaderTextHeight = value; } }
			public int GridHeight { get { return s.GridHeight; } set { s.GridHeight = value; } }
			public int GridWeight { get { return s.GridWeight; } set { s.GridWeight = value; } }
			public int GridBorder { get { return s.GridBorder; } set { s.GridBorder = value; } }
			public int CanvasWeight { get { return s.CanvasWeight; } set { s.CanvasWeight = value; } }
			public int CanvasHeight { get { return s.CanvasHeight; } set { s.CanvasHeight = value; } }
		}
		#endregion
	}
}
