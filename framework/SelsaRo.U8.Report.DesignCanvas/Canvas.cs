/*
 * Paints rulers along the top and left edges and hosts two scroll bars docked right and bottom.
 * OnPaint raises Paint first and draws the rulers afterwards, so they cover anything the handlers
 * drew under them. The scroll bars only trigger a repaint, and the ruler offsets are read from
 * their Value at paint time. A mouse press focuses the control, so arrow keys then reach KeyDown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelsaRo.U8.Report.DesignCanvas
{
	/// <summary>
	/// The drawing surface of the designer: whoever handles Paint draws the layout; the canvas
	/// then draws its rulers along the top and left (RulerSize pixels) and offers its scroll bars.
	/// Arrow keys reach KeyDown.
	/// </summary>
	public class Canvas : UserControl
	{
		public const int RulerSize = 16;

		private readonly VScrollBar vScrollBar = new VScrollBar();
		private readonly HScrollBar hScrollBar = new HScrollBar();

		public Canvas()
		{
			// Double buffering with AllPaintingInWmPaint avoids flicker, ResizeRedraw repaints the
			// whole control on resize, and Selectable lets Focus succeed.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			vScrollBar.Dock = DockStyle.Right;
			hScrollBar.Dock = DockStyle.Bottom;
			vScrollBar.Scroll += delegate { Invalidate(); };
			hScrollBar.Scroll += delegate { Invalidate(); };
			Controls.Add(vScrollBar);
			Controls.Add(hScrollBar);
		}

		public VScrollBar VScrollBar
		{
			get { return vScrollBar; }
		}

		public HScrollBar HScrollBar
		{
			get { return hScrollBar; }
		}

		protected override bool IsInputKey(Keys keyData)
		{
			// Masking with KeyCode drops modifiers, so Shift or Ctrl with an arrow also counts as
			// an input key.
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			base.OnMouseDown(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			DrawRulers(e.Graphics);
		}

		/// <summary>
		/// Marks every 10 pixels, a longer one every 50 and a number every 100, shifted by the
		/// scroll position.
		/// </summary>
		private void DrawRulers(Graphics g)
		{
			// Only the area not covered by a visible scroll bar gets rulers.
			int width = ClientSize.Width - (vScrollBar.Visible ? vScrollBar.Width : 0);
			int height = ClientSize.Height - (hScrollBar.Visible ? hScrollBar.Height : 0);
			g.FillRectangle(SystemBrushes.Control, 0, 0, width, RulerSize);
			g.FillRectangle(SystemBrushes.Control, 0, 0, RulerSize, height);
			using (Font f = new Font(FontFamily.GenericSansSerif, 6F))
			{
				int ox = hScrollBar.Visible ? hScrollBar.Value : 0;
				int oy = vScrollBar.Visible ? vScrollBar.Value : 0;
				// Starts at the multiple of 10 at or below the offset, e.g. ox = 37 gives v = 30
				// at x = 9, which is skipped as under the corner, then v = 40 at x = 19.
				for (int v = ox - ox % 10; v < ox + width; v += 10)
				{
					int x = v - ox + RulerSize;
					if (x < RulerSize)
						continue;
					int len = v % 50 == 0 ? 8 : 4;
					g.DrawLine(SystemPens.ControlDarkDark, x, RulerSize - len, x, RulerSize);
					if (v % 100 == 0)
						g.DrawString(v.ToString(), f, SystemBrushes.ControlText, x + 1, 0);
				}
				for (int v = oy - oy % 10; v < oy + height; v += 10)
				{
					int y = v - oy + RulerSize;
					if (y < RulerSize)
						continue;
					int len = v % 50 == 0 ? 8 : 4;
					g.DrawLine(SystemPens.ControlDarkDark, RulerSize - len, y, RulerSize, y);
					if (v % 100 == 0)
						g.DrawString(v.ToString(), f, SystemBrushes.ControlText, 0, y + 1);
				}
			}
			g.DrawLine(SystemPens.ControlDark, RulerSize, RulerSize, width, RulerSize);
			g.DrawLine(SystemPens.ControlDark, RulerSize, RulerSize, RulerSize, height);
		}
	}
}
