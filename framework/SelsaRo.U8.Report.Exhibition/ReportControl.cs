/*
 * Draws a paginated report inside a scrolling area and maps mouse positions back to report items.
 * Assigning Report paginates it with the control's own Graphics, resets to the first page and
 * sizes the scroll area, while Zoom and CurrentPage only rescale or move the view. OnPaint and
 * OnDoubleClick both place pages through PageTop and PageOrigin, so drawing and hit-testing agree
 * on where each page sits.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelsaRo.U8.Ex.QueryDefinition;
using SelsaRo.U8.Report.BaseDefinition;

namespace SelsaRo.U8.Report.Exhibition
{
	/// <summary>
	/// Shows a report's pages, one at a time (ShowStyle.PageByPage) or one under the other
	/// (Sequence), at a zoom. Double-clicking a detail field raises HookInRow with its row.
	/// </summary>
	public class ReportControl : ScrollableControl
	{
		private const int Gap = 10;
		private Report report;
		private DataTable views;
		private readonly ReportAuthManager authManager;
		private int currentPage;
		private float zoom = 1F;

		public event ReportHookInHandler HookInRow;
		public event EventHandler PageChanged;

		public ReportControl()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			BackColor = SystemColors.AppWorkspace;
			AutoScroll = true;
		}

		/// <summary>
		/// A control for a report opened with data permissions.
		/// </summary>
		public ReportControl(ReportAuthManager authManager) : this()
		{
			this.authManager = authManager;
		}

		public ReportAuthManager AuthManager
		{
			get { return authManager; }
		}

		public Report Report
		{
			get { return report; }
			set
			{
				report = value;
				// A new report starts at its first page, and it is paginated before UpdateScroll
				// because the scroll size depends on the page count and page size.
				currentPage = 0;
				if (report != null)
					using (Graphics g = CreateGraphics())
						report.Paginate(g);
				UpdateScroll();
				Invalidate();
				OnPageChanged();
			}
		}

		/// <summary>
		/// The views of the report (Guid, Caption, bDefault) the user may switch between; null
		/// when the report was not opened by its code.
		/// </summary>
		public DataTable Views
		{
			get { return views; }
			set { views = value; }
		}

		public bool Continuous
		{
			get { return report != null && report.IReport.ShowStyle == ShowStyle.Sequence; }
		}

		public int PageCount
		{
			get { return report == null ? 0 : report.Pages.Count; }
		}

		public int CurrentPage
		{
			get { return currentPage; }
			set
			{
				if (PageCount == 0)
					return;
				// Out-of-range values are clamped, so Previous on page 0 stays at 0. In Sequence
				// mode the view scrolls to the page's top; AutoScrollPosition reads back negative,
				// hence the sign flip that keeps the horizontal position.
				currentPage = Math.Max(0, Math.Min(PageCount - 1, value));
				if (Continuous)
					AutoScrollPosition = new Point(-AutoScrollPosition.X, PageTop(currentPage));
				Invalidate();
				OnPageChanged();
			}
		}

		public float Zoom
		{
			get { return zoom; }
			set
			{
				zoom = Math.Max(0.1F, value);
				UpdateScroll();
				Invalidate();
			}
		}

		private Size ScaledPage
		{
			get
			{
				Size s = report.PageSize;
				return new Size((int)(s.Width * zoom), (int)(s.Height * zoom));
			}
		}

		private int PageTop(int i)
		{
			// Each page has Gap above it: at zoom 1 with a 1000-high page, page 2 starts at 10 + 2
			// * 1010 = 2030.
			return Gap + i * (ScaledPage.Height + Gap);
		}

		private void UpdateScroll()
		{
			if (report == null)
			{
				AutoScrollMinSize = Size.Empty;
				return;
			}
			int pagesShown = Continuous ? PageCount : 1;
			// The scaled page plus a gap on each side; page-by-page mode needs only one page's
			// height.
			AutoScrollMinSize = new Size(ScaledPage.Width + 2 * Gap, pagesShown * (ScaledPage.Height + Gap) + Gap);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (report == null || PageCount == 0)
				return;
			for (int i = 0; i < PageCount; i++)
			{
				if (!Continuous && i != currentPage)
					continue;
				Point origin = PageOrigin(i);
				Rectangle r = new Rectangle(origin, ScaledPage);
				if (!r.IntersectsWith(e.ClipRectangle))
					continue;
				// A gray shadow offset by 3 pixels, then the page is drawn in its own unscaled
				// units: clipped to its rectangle, moved to its corner and scaled by zoom. The
				// state is restored before the border, so the border is not scaled.
				e.Graphics.FillRectangle(Brushes.Gray, r.X + 3, r.Y + 3, r.Width, r.Height);
				System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
				e.Graphics.SetClip(r);
				e.Graphics.TranslateTransform(r.X, r.Y);
				e.Graphics.ScaleTransform(zoom, zoom);
				report.DrawPage(e.Graphics, i);
				e.Graphics.Restore(state);
				e.Graphics.DrawRectangle(Pens.Black, r);
			}
		}

		private Point PageOrigin(int i)
		{
			// Pages are centred when the client is wider than them, else kept Gap from the left;
			// adding the negative scroll offset turns content coordinates into client ones.
			int x = Math.Max(Gap, (ClientSize.Width - ScaledPage.Width) / 2) + AutoScrollPosition.X;
			int y = (Continuous ? PageTop(i) : Gap) + AutoScrollPosition.Y;
			return new Point(x, y);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			if (report == null || HookInRow == null)
				return;
			Point p = PointToClient(MousePosition);
			for (int i = 0; i < PageCount; i++)
			{
				if (!Continuous && i != currentPage)
					continue;
				Point o = PageOrigin(i);
				// Undoes PageOrigin and the zoom to get the point in report units, as ItemAt takes
				// it; the first page with an item there wins.
				Point inPage = new Point((int)((p.X - o.X) / zoom), (int)((p.Y - o.Y) / zoom));
				ReportItem item = report.ItemAt(i, inPage);
				if (item != null)
				{
					HookInRow(report.Code, new ReportHookInArgs(item.Row, item.ColumnName));
					return;
				}
			}
		}

		private void OnPageChanged()
		{
			if (PageChanged != null)
				PageChanged(this, EventArgs.Empty);
		}
	}
}
