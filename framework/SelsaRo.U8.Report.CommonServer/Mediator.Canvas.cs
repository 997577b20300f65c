/*
 * Puts a report or voucher layout on the designer canvas and handles its direct editing: loading,
 * drawing, hit-testing, mouse and keyboard input, and undo. Load and undo both end in Attach,
 * which rebuilds the band list from the layout's drawings and rehooks the editor events, so a
 * fresh set of objects is wired the same way each time. Every recorded change goes through
 * Changed, which keeps the serialized state after the last change in snapshot and pushes the one
 * before it on undoStack. Mouse points are turned into layout coordinates with ToLayout before any
 * hit test, and reDraw applies the same offset the other way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelsaRo.U8.Ex.CustomControls;
using SelsaRo.U8.Ex.Filter;
using SelsaRo.U8.Report.BaseDefinition;
using SelsaRo.U8.Report.DesignCanvas;

namespace SelsaRo.U8.Report.CommonServer
{
	public partial class Mediator
	{
		/// <summary>
		/// Half the side of a selection handle square, and the pixel tolerance for grabbing a
		/// border or a band's bottom edge: within 3 pixels either way counts.
		/// </summary>
		private const int Handle = 3;

		private ISerializeServer layout;
		private ArrayList drawings;
		private Bounds bounds;
		/// <summary>
		/// The selected drawings in the order they were clicked or found; the alignment commands
		/// measure against the first one.
		/// </summary>
		private readonly List<Drawing> selection = new List<Drawing>();
		/// <summary>
		/// Serialized layout states from before each recorded change. After Load, one change and
		/// one undo: Load sets snapshot to S0, Changed pushes S0 and makes S1 the snapshot, and
		/// undo pops S0 back into both the canvas and snapshot.
		/// </summary>
		private readonly Stack<byte[]> undoStack = new Stack<byte[]>();
		private byte[] snapshot;

		private enum DragMode { None, Move, Resize, Band, Rubber }
		/// <summary>
		/// What the left button is dragging between mouseDown and mouseUp; None means no drag is
		/// under way, so mouseMove only updates the cursor.
		/// </summary>
		private DragMode drag = DragMode.None;
		private Resize_Border dragBorder;
		private Point dragStart, dragLast;
		private Bound dragBand;
		/// <summary>
		/// Set once the pointer or an arrow key has actually moved something, so a plain click
		/// records no undo step.
		/// </summary>
		private bool dragMoved;
		/// <summary>
		/// The rubber-band rectangle from the press point to the pointer; its width and height go
		/// negative when dragged up or left, so it is read through Normalize.
		/// </summary>
		private Rectangle rubber;

		#region 加载
		/// <summary>
		/// Opens a template on the canvas: a saved one is read from the database, a new one (its
		/// tree row not saved yet) starts from an empty layout over the data source.
		/// </summary>
		public void LoadData(Guid guid, string datasource)
		{
			ISerializeServer iss;
			// A tree row still in the Added state has nothing in the database yet, so the layout
			// is built empty with the row's caption.
			if (template != null && template.ViewGuid == guid && template.NodeState == DataRowState.Added)
				iss = NewLayout(guid, template.Row["Caption"].ToString(), datasource);
			else
			{
				iss = IBaseSerialize.LoadFromDatabaseByGuid(IDataDictionary.ConnString, guid);
				// A guid with no stored report still opens, as an empty layout without a caption.
				if (iss.IReport == null)
					iss = NewLayout(guid, "", datasource);
				// Keeps template in step with the opened guid; it stays null when the tree has no
				// such row.
				if (template == null || template.ViewGuid != guid)
					template = FindTemplate(guid);
			}
			Load(iss);
		}

		private TemplateProperty FindTemplate(Guid guid)
		{
			// Deleted rows are skipped because reading their fields throws, and the is-Guid test
			// skips rows whose Guid is DBNull.
			if (templates != null)
				foreach (DataRow r in templates.Tables["Template"].Rows)
					if (r.RowState != DataRowState.Deleted && r["Guid"] is Guid && (Guid)r["Guid"] == guid)
						return new TemplateProperty(r);
			return null;
		}

		/// <summary>
		/// An empty layout: for a voucher (display template) the form band, for a print template
		/// the page header, detail band and page footer.
		/// </summary>
		public ISerializeServer NewLayout(Guid guid, string caption, string datasource)
		{
			ISerializeServer iss = new ISerializeServer();
			IReport ir;
			// Without a reportCode a print template is built even when bPrintTemplate is false.
			// Its three bands stack without gaps: 0 to 60, 60 to 210 and 210 to 270.
			if (bPrintTemplate || reportCode == null)
			{
				GeneralReport gr = new GeneralReport();
				gr.Type = WindowType.PrintTemplate;
				ir = gr;
				iss.Drawings.Add(new Bound(0, 0, ir.Size.Width, 60, "PageHeader", "PageHeader", "PageHeader"));
				iss.Drawings.Add(new Bound(0, 60, ir.Size.Width, 150, "DetailBand", "DetailBand", "DetailBand"));
				iss.Drawings.Add(new Bound(0, 210, ir.Size.Width, 60, "PageFooter", "PageFooter", "PageFooter"));
			}
			else
			{
				ir = new Voucher();
				// The voucher's single band covers the whole report size.
				iss.Drawings.Add(new FormBand(0, 0, ir.Size.Width, ir.Size.Height, "DetailBand", "", "DetailBand"));
			}
			ir.Guid = guid;
			// An empty caption keeps the Name and Text the new report object starts with.
			ir.Name = caption != "" ? caption : ir.Name;
			ir.Text = caption != "" ? caption : ir.Text;
			// A null data source becomes an empty name rather than a null DataSource.
			ir.DataSource = new DataSource(datasource ?? "");
			iss.IReport = ir;
			iss.ConnString = IDataDictionary.ConnString;
			return iss;
		}

		/// <summary>
		/// Puts a layout on the canvas: its bands stacked, its elements ready to edit.
		/// </summary>
		public void Load(ISerializeServer iss)
		{
			layout = iss;
			drawings = iss.Drawings;
			// the script travels as the layout's (what is stored) and the report's (what the window edits)
			if (layout.Script == null || layout.Script == "")
				layout.Script = layout.IReport.Script;
			else if (layout.IReport.Script == null || layout.IReport.Script == "")
				layout.IReport.Script = layout.Script;
			// A loaded layout starts with no undo history, and the snapshot is taken after Attach,
			// so undo can never go back past the loaded state.
			undoStack.Clear();
			Attach();
			snapshot = Serialize();
			// Only an unsaved new template starts out as changed.
			changed = template != null && template.NodeState == DataRowState.Added;
			if (scriptBox != null)
				scriptBox.Text = Script;
			ShowScrollBars();
			Invalidate();
		}

		/// <summary>
		/// Builds the bands of the layout and hooks the elements: bound elements get the columns of
		/// the data source to choose from.
		/// </summary>
		private void Attach()
		{
			// The band list is rebuilt from scratch, in drawings order, because after undo the
			// drawings are new objects.
			bounds = new Bounds();
			foreach (Drawing d in drawings)
				if (d is Bound)
				{
					bounds.Add((Bound)d);
					((Bound)d).yChanged += new EventHandler(band_yChanged);
				}
			bounds.calcPosition(new EventHandler(band_yChanged));
			foreach (Drawing d in drawings)
				Hook(d);
			// Selected objects may belong to the replaced set, so the selection is emptied.
			selection.Clear();
			FillPropertyCombo();
			ShowProperties();
		}

		private void Hook(Drawing d)
		{
			if (d is IDataSource)
				((IDataSource)d).BeforeShowDataSource += new EventHandler(BeforeShowDataSource);
			if (d is IUnit)
				((IUnit)d).BeforeShowUnit += new EventHandler(BeforeShowDataSource);
			if (d is IGrid)
				((IGrid)d).BeforeShowColumns += new EventHandler(BeforeShowColumns);
			if (d is ISubReport && ((ISubReport)d).ReportIdentifier != null)
			{
				((ISubReport)d).ReportIdentifier.ConnectionString = IDataDictionary.ConnString;
				((ISubReport)d).ReportIdentifier.MyGuid = layout.IReport.Guid;
				((ISubReport)d).ReportIdentifier.Type = "GeneralReport";
			}
		}

		/// <summary>
		/// Column trees by table or view name, filled by ColumnTree and never cleared, so each name
		/// reaches the data dictionary once per Mediator.
		/// </summary>
		private readonly Hashtable columnTrees = new Hashtable();

		/// <summary>
		/// The columns of a table or view, as the tree the data source editor offers; read once.
		/// </summary>
		private TreeNode[] ColumnTree(string source)
		{
			// A null name is cached under the empty name.
			if (source == null)
				source = "";
			TreeNode[] nodes = (TreeNode[])columnTrees[source];
			if (nodes == null)
			{
				TreeNode root = new TreeNode(source);
				foreach (DictionaryDesp c in IDataDictionary.getColumnsOfTV(source))
				{
					// A column without a caption shows its name; the tag carries name, caption and
					// type to the editor.
					TreeNode n = new TreeNode(c.Caption != "" ? c.Caption : c.Name);
					n.Tag = new DataSource(c.Name, c.Caption, c.Type);
					root.Nodes.Add(n);
				}
				nodes = new TreeNode[] { root };
				columnTrees[source] = nodes;
			}
			return nodes;
		}

		private void BeforeShowDataSource(object sender, EventArgs e)
		{
			// A grid chooses among tables and views, so it gets a tree of every table and view
			// under a root named for the report's data source; any other element chooses among the
			// columns of the report's data source.
			string source = sender is IGrid ? ((IDataSource)sender).getDataSource().Name : layout.IReport.DataSource.Name;
			// An element that is a unit but not a data source receives the tree on its unit
			// column; any other receives it on its data source.
			DataSource ds = sender is IUnit && !(sender is IDataSource) ? ((IUnit)sender).getUnitColumn() : ((IDataSource)sender).getDataSource();
			if (sender is IGrid)
			{
				TreeNode root = new TreeNode(layout.IReport.DataSource.Name);
				foreach (DictionaryDesp t in IDataDictionary.getTableViews())
				{
					TreeNode n = new TreeNode(t.Caption != "" ? t.Caption : t.Name);
					n.Tag = new DataSource(t.Name, t.Caption, "");
					root.Nodes.Add(n);
				}
				ds.Nodes = new TreeNode[] { root };
			}
			else
				ds.Nodes = ColumnTree(source);
		}

		/// <summary>
		/// A grid's column editor lists the columns of the grid's own data source, not the
		/// report's.
		/// </summary>
		private void BeforeShowColumns(object sender, EventArgs e)
		{
			((IGrid)sender).getColumns().Nodes = ColumnTree(((IDataSource)sender).getDataSource().Name);
		}

		/// <summary>
		/// A band moved by e.Y: its elements move with it.
		/// </summary>
		private void band_yChanged(object sender, EventArgs e)
		{
			Bound band = (Bound)sender;
			// The event carries the band's vertical shift in Y; when a band moves 30 down, its
			// elements move 30 down too.
			int dy = ((MoveEventArgs)e).Y;
			if (dy == 0)
				return;
			foreach (Drawing d in ElementsOf(band))
				d.Y += dy;
		}

		/// <summary>
		/// An element belongs to a band when its Parent names the band, or when it has no Parent
		/// and its top lies inside the band: a band at Y 60 with height 150 takes unparented tops
		/// from 60 to 209.
		/// </summary>
		private List<Drawing> ElementsOf(Bound band)
		{
			List<Drawing> list = new List<Drawing>();
			foreach (Drawing d in drawings)
				if (!(d is Bound) && (d.Parent == band.Name || (d.Parent == "" && d.Y >= band.Y && d.Y < band.Y + band.Height)))
					list.Add(d);
			return list;
		}
		#endregion

		#region 撤销
		/// <summary>
		/// Writes drawings back into layout before serializing, so the bytes hold the list the
		/// canvas edits.
		/// </summary>
		private byte[] Serialize()
		{
			layout.Drawings = drawings;
			return ISerializeServer.ToBytes(layout);
		}

		/// <summary>
		/// Records a change: the state before it can be undone.
		/// </summary>
		private void Changed()
		{
			// Nothing is recorded before a layout is loaded.
			if (layout == null)
				return;
			if (snapshot != null)
				undoStack.Push(snapshot);
			snapshot = Serialize();
			changed = true;
		}

		public bool CanUndo()
		{
			return undoStack.Count > 0;
		}

		public void undo()
		{
			if (undoStack.Count == 0)
				return;
			snapshot = undoStack.Pop();
			// The popped state becomes the current one: its report and drawings replace the live
			// ones, and Attach rewires them.
			ISerializeServer iss = ISerializeServer.FromBytes(snapshot);
			layout.IReport = iss.IReport;
			drawings = iss.Drawings;
			layout.Drawings = drawings;
			Attach();
			// Undoing counts as a change, even when it returns to the loaded state.
			changed = true;
			ShowScrollBars();
			Invalidate();
		}
		#endregion

		#region 画布
		private void Invalidate()
		{
			if (canvas != null)
				canvas.Invalidate();
		}

		/// <summary>
		/// The layout's origin sits just past the rulers and shifts back by each visible scroll
		/// bar's value; with the vertical bar at 100, layout y 0 is drawn at client y RulerSize -
		/// 100.
		/// </summary>
		private Point Offset
		{
			get
			{
				return new Point(Canvas.RulerSize - (hScroll != null && hScroll.Visible ? hScroll.Value : 0), Canvas.RulerSize - (vScroll != null && vScroll.Visible ? vScroll.Value : 0));
			}
		}

		private Point ToLayout(int x, int y)
		{
			return new Point(x - Offset.X, y - Offset.Y);
		}

		private Size LayoutSize
		{
			get
			{
				if (layout == null)
					return Size.Empty;
				// Height is the bands' total when there are bands, else the report height; any
				// drawing reaching further right or lower enlarges the size, and 20 pixels of
				// margin are added.
				int w = layout.IReport.Size.Width, h = bounds.Count > 0 ? bounds.calcTotalHeight() : layout.IReport.Size.Height;
				foreach (Drawing d in drawings)
				{
					w = Math.Max(w, d.X + d.Width);
					h = Math.Max(h, d.Y + d.Height);
				}
				return new Size(w + 20, h + 20);
			}
		}

		public void ShowScrollBars()
		{
			if (canvas == null || layout == null)
				return;
			Size s = LayoutSize;
			// The visible area leaves out the rulers and the room both scroll bars take, whether
			// or not they are shown.
			Size view = new Size(canvas.ClientSize.Width - Canvas.RulerSize - vScroll.Width, canvas.ClientSize.Height - Canvas.RulerSize - hScroll.Height);
			SetScroll(hScroll, s.Width, view.Width);
			SetScroll(vScroll, s.Height, view.Height);
		}

		private static void SetScroll(ScrollBar bar, int size, int view)
		{
			// A bar shows only when the content is larger than a positive view; a hidden bar goes
			// back to 0.
			bar.Visible = size > view && view > 0;
			if (!bar.Visible)
			{
				bar.Value = 0;
				return;
			}
			bar.Minimum = 0;
			bar.Maximum = size;
			bar.LargeChange = Math.Max(1, view);
			bar.SmallChange = 20;
			// The user can move a scroll bar only up to Maximum - LargeChange + 1, so Value is
			// held there: content 1000 and view 400 allow at most 601.
			bar.Value = Math.Min(bar.Value, Math.Max(0, size - view + 1));
		}

		public void mouseWheel(int delta)
		{
			if (vScroll == null || !vScroll.Visible)
				return;
			// Each 120 of delta is one wheel notch and scrolls three SmallChange steps, 60 pixels;
			// a positive delta scrolls up. Integer division drops partial notches, so a delta of
			// 60 does not scroll.
			int v = vScroll.Value - delta / 120 * vScroll.SmallChange * 3;
			vScroll.Value = Math.Max(0, Math.Min(vScroll.Maximum - vScroll.LargeChange + 1, v));
		}

		/// <summary>
		/// Draws the layout: the paper, the bands, the elements in layer order and the handles of
		/// the selection.
		/// </summary>
		public void reDraw(Graphics g)
		{
			if (layout == null)
				return;
			Rect.state = "";
			// The graphics state is saved before the translation and restored at the end, so the
			// caller's Graphics is left as it was.
			System.Drawing.Drawing2D.GraphicsState state = g.Save();
			g.TranslateTransform(Offset.X, Offset.Y);
			Size s = layout.IReport.Size;
			using (SolidBrush paper = new SolidBrush(layout.IReport.BackColor))
				g.FillRectangle(paper, 0, 0, s.Width, bounds.Count > 0 ? bounds.calcTotalHeight() : s.Height);
			foreach (Bound b in bounds)
				if (b.Visible)
					b.draw(g);
			List<Drawing> ordered = new List<Drawing>();
			foreach (Drawing d in drawings)
				if (!(d is Bound))
					ordered.Add(d);
			// Lower Z_Order is drawn first, so higher layers paint over it; ElementAt picks the
			// top layer in the same sense.
			ordered.Sort(delegate(Drawing a, Drawing b) { return a.Z_Order.CompareTo(b.Z_Order); });
			foreach (Drawing d in ordered)
				d.draw(g);
			// Handles are drawn after every element, so no element covers them.
			foreach (Drawing d in selection)
				DrawHandles(g, d.getRects(), d is Bound);
			if (drag == DragMode.Rubber)
				using (Pen p = new Pen(Color.Black))
				{
					p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
					g.DrawRectangle(p, Normalize(rubber));
				}
			g.Restore(state);
		}

		/// <summary>
		/// A band gets only a 2-pixel outline; an element gets a thin outline and eight 6-pixel
		/// squares centered on its corners and edge midpoints.
		/// </summary>
		private static void DrawHandles(Graphics g, Rectangle r, bool band)
		{
			if (band)
			{
				using (Pen p = new Pen(SystemColors.Highlight, 2))
					g.DrawRectangle(p, r);
				return;
			}
			using (Pen p = new Pen(SystemColors.Highlight))
				g.DrawRectangle(p, r);
			foreach (Point pt in new Point[] { r.Location, new Point(r.Right, r.Y), new Point(r.X, r.Bottom), new Point(r.Right, r.Bottom), new Point(r.X + r.Width / 2, r.Y), new Point(r.X + r.Width / 2, r.Bottom), new Point(r.X, r.Y + r.Height / 2), new Point(r.Right, r.Y + r.Height / 2) })
				g.FillRectangle(SystemBrushes.Highlight, pt.X - Handle, pt.Y - Handle, 2 * Handle, 2 * Handle);
		}

		/// <summary>
		/// Turns a rectangle dragged up or left into one of positive size: from (50,50) to (20,10)
		/// gives left 20, top 10, width 30, height 40.
		/// </summary>
		private static Rectangle Normalize(Rectangle r)
		{
			return Rectangle.FromLTRB(Math.Min(r.Left, r.Right), Math.Min(r.Top, r.Bottom), Math.Max(r.Left, r.Right), Math.Max(r.Top, r.Bottom));
		}

		/// <summary>
		/// The element under a point of the layout, the top layer first; bands are not elements.
		/// </summary>
		private Drawing ElementAt(Point p)
		{
			Drawing hit = null;
			foreach (Drawing d in drawings)
				if (!(d is Bound) && d.Visible && d.contains(p.X, p.Y) && (hit == null || d.Z_Order >= hit.Z_Order))
					hit = d;
			return hit;
		}

		private static Resize_Border BorderAt(Drawing d, Point p)
		{
			Rectangle r = d.getRects();
			// Borders are tested right, bottom, left, top, so near a corner the right or bottom
			// border wins. With a right edge at 200, the pointer grabs it from x 197 to 203 within
			// the element's height.
			if (Math.Abs(p.X - r.Right) <= Handle && p.Y >= r.Y && p.Y <= r.Bottom)
				return Resize_Border.RB_RIGHT;
			if (Math.Abs(p.Y - r.Bottom) <= Handle && p.X >= r.X && p.X <= r.Right)
				return Resize_Border.RB_BOTTOM;
			if (Math.Abs(p.X - r.X) <= Handle && p.Y >= r.Y && p.Y <= r.Bottom)
				return Resize_Border.RB_LEFT;
			if (Math.Abs(p.Y - r.Y) <= Handle && p.X >= r.X && p.X <= r.Right)
				return Resize_Border.RB_TOP;
			return Resize_Border.RB_NONE;
		}

		private Bound BandBottomAt(Point p)
		{
			foreach (Bound b in bounds)
				if (b.Visible && Math.Abs(p.Y - (b.Y + b.Height)) <= Handle && p.X >= 0 && p.X <= b.Width)
					return b;
			return null;
		}
		#endregion

		#region 鼠标和键盘
		/// <summary>
		/// Places what the toolbox has chosen, or starts moving, sizing or selecting.
		/// </summary>
		public void mouseDown(object sender, MouseEventArgs e)
		{
			if (layout == null)
				return;
			Point p = ToLayout(e.X, e.Y);
			dragStart = dragLast = p;
			dragMoved = false;
			string tool = toolBox == null ? "" : toolBox.CurrentState;
			// Any tool other than the two arrows places a new element with this click, and the
			// toolbox is reset, so each pick places once.
			if (e.Button == MouseButtons.Left && tool != "" && tool != "Arrow" && tool != "BoundArrow")
			{
				Place(tool, p);
				toolBox.ResetState();
				return;
			}
			Drawing hit = ElementAt(p);
			// Resizing a single selected element takes priority over selecting what lies under the
			// pointer; bands are resized by their bottom edge instead.
			if (selection.Count == 1 && !(selection[0] is Bound) && BorderAt(selection[0], p) != Resize_Border.RB_NONE && e.Button == MouseButtons.Left)
			{
				drag = DragMode.Resize;
				dragBorder = BorderAt(selection[0], p);
			}
			else if (hit != null)
			{
				// Ctrl toggles the element in the selection; a plain click on an element already
				// selected keeps the whole selection, so dragging it moves the group.
				if ((Control.ModifierKeys & Keys.Control) != 0)
				{
					if (!selection.Remove(hit))
						selection.Add(hit);
				}
				else if (!selection.Contains(hit))
				{
					selection.Clear();
					selection.Add(hit);
				}
				// The right button selects but starts no drag.
				drag = e.Button == MouseButtons.Left ? DragMode.Move : DragMode.None;
			}
			else if (BandBottomAt(p) != null && e.Button == MouseButtons.Left)
			{
				drag = DragMode.Band;
				dragBand = BandBottomAt(p);
			}
			else
			{
				selection.Clear();
				// A click on empty paper selects the band under it and, with the left button,
				// starts a rubber-band selection.
				Bound band = bounds[p];
				if (band != null)
					selection.Add(band);
				drag = e.Button == MouseButtons.Left ? DragMode.Rubber : DragMode.None;
				rubber = new Rectangle(p, Size.Empty);
			}
			ShowProperties();
			Invalidate();
		}

		public void mouseMove(object sender, MouseEventArgs e)
		{
			if (layout == null)
				return;
			Point p = ToLayout(e.X, e.Y);
			switch (drag)
			{
				case DragMode.Move:
					foreach (Drawing d in selection)
						if (!(d is Bound))
							d.Move(p.X, p.Y, dragLast.X, dragLast.Y);
					break;
				case DragMode.Resize:
					selection[0].Resize(p.X, p.Y, dragBorder);
					break;
				case DragMode.Band:
					// The band's bottom follows the pointer, but the band stays at least 20 pixels
					// high; calcPosition then runs with band_yChanged.
					dragBand.Height = Math.Max(20, p.Y - dragBand.Y);
					bounds.calcPosition(new EventHandler(band_yChanged));
					break;
				case DragMode.Rubber:
					rubber = Rectangle.FromLTRB(dragStart.X, dragStart.Y, p.X, p.Y);
					break;
				default:
					// Without a drag, the pointer only changes the cursor and nothing is redrawn.
					SetCursor(p);
					return;
			}
			dragMoved |= p != dragLast;
			dragLast = p;
			Invalidate();
		}

		/// <summary>
		/// The resize cursor over the single selected element's border is set after the band-edge
		/// cursor, so it wins where both apply.
		/// </summary>
		private void SetCursor(Point p)
		{
			Cursor c = Cursors.Default;
			if (BandBottomAt(p) != null)
				c = Cursors.HSplit;
			if (selection.Count == 1 && !(selection[0] is Bound))
				switch (BorderAt(selection[0], p))
				{
					case Resize_Border.RB_LEFT:
					case Resize_Border.RB_RIGHT:
						c = Cursors.SizeWE;
						break;
					case Resize_Border.RB_TOP:
					case Resize_Border.RB_BOTTOM:
						c = Cursors.SizeNS;
						break;
				}
			canvas.Cursor = c;
		}

		public void mouseUp(object sender, MouseEventArgs e)
		{
			if (layout == null)
				return;
			if (drag == DragMode.Rubber)
			{
				Rectangle r = Normalize(rubber);
				// A rubber band of 2 pixels or less in both directions counts as a click, and the
				// band selected on mouseDown stays selected; otherwise only visible elements lying
				// wholly inside it are selected.
				if (r.Width > 2 || r.Height > 2)
				{
					selection.Clear();
					foreach (Drawing d in drawings)
						if (!(d is Bound) && d.Visible && r.Contains(d.getRects()))
							selection.Add(d);
				}
			}
			else if (dragMoved && drag != DragMode.None)
			{
				// After a real move or resize, each moved element takes the band under its new
				// top, and the whole drag is recorded as one undo step.
				foreach (Drawing d in selection)
					ReParent(d);
				Changed();
				ShowScrollBars();
			}
			drag = DragMode.None;
			ShowProperties();
			Invalidate();
		}

		/// <summary>
		/// An element belongs to the band its top lies in.
		/// </summary>
		private void ReParent(Drawing d)
		{
			if (d is Bound)
				return;
			// X is clamped to 0 so an element hanging off the left edge still finds the band of
			// its row.
			Bound b = bounds[new Point(Math.Max(0, d.X), d.Y)];
			d.Parent = b == null ? "" : b.Name;
		}

		public void doubleClick()
		{
			// Raised with Attribute only when a handler is attached.
			if (CheckPropertyForm != null)
				CheckPropertyForm("Attribute");
		}

		/// <summary>
		/// Arrows move the selection a pixel (with Shift they size it), Delete deletes it.
		/// </summary>
		public void keyDown(KeyEventArgs e)
		{
			if (layout == null || selection.Count == 0)
				return;
			// Shift with Left or Up shrinks the selection, but never below 1 pixel.
			int dx = 0, dy = 0;
			switch (e.KeyCode)
			{
				case Keys.Left: dx = -1; break;
				case Keys.Right: dx = 1; break;
				case Keys.Up: dy = -1; break;
				case Keys.Down: dy = 1; break;
				case Keys.Delete:
					delDrawing();
					return;
				default:
					return;
			}
			foreach (Drawing d in selection)
			{
				if (d is Bound)
					continue;
				if (e.Shift)
					d.Size = new Size(Math.Max(1, d.Width + dx), Math.Max(1, d.Height + dy));
				else
					d.Location = new Point(d.X + dx, d.Y + dy);
			}
			// Arrow moves are recorded by keyUp, not here, so holding a key down gives one undo
			// step.
			dragMoved = true;
			Invalidate();
		}

		public void keyUp(KeyEventArgs e)
		{
			// Only when no mouse drag is under way, since mouseUp records that one.
			if (dragMoved && drag == DragMode.None && layout != null)
			{
				dragMoved = false;
				foreach (Drawing d in selection)
					ReParent(d);
				Changed();
				ShowProperties();
			}
		}
		#endregion
	}
}
