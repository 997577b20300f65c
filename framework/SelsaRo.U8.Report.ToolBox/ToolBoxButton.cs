/*
 * Draws a toolbox entry itself and tracks two states: hover and selected. Mouse enter and leave
 * set hover and repaint. A click sets IsSelected, which raises Selected only on a change to true.
 * The button never clears itself, so the owner must set IsSelected to false on the others. OnPaint
 * picks the background, caption colour and border from both flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelsaRo.U8.Report.ToolBox
{
	/// <summary>
	/// A toolbox entry: the kind of element it places (Name, e.g. "DBText"), shown as its image
	/// and caption. A selected button stays pressed until another one is chosen.
	/// </summary>
	public class ToolBoxButton : Control
	{
		private Image image;
		private bool selected;
		private bool hover;
		private Color mouseOverColor = SystemColors.ControlLight;
		private Color normalColor = SystemColors.Control;
		private Color hotTrackColor = SystemColors.HotTrack;

		public event EventHandler Selected;

		public ToolBoxButton(string text, string name)
		{
			Text = text;
			Name = name;
			Height = 24;
			Dock = DockStyle.Top;
			// With UserPaint set, OnPaint draws the whole surface, and double buffering keeps the
			// frequent hover repaints from flickering.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
		}

		public Image Image
		{
			get { return image; }
			set { image = value; Invalidate(); }
		}

		public Color MouseOverColor
		{
			get { return mouseOverColor; }
			// No Invalidate here, so a new colour appears only at the next repaint, for example on
			// the next hover.
			set { mouseOverColor = value; }
		}

		public Color NormalColor
		{
			get { return normalColor; }
			set { normalColor = value; Invalidate(); }
		}

		/// <summary>
		/// The caption colour while the mouse is over the button; Empty keeps the fore colour.
		/// </summary>
		public Color HotTrackColor
		{
			get { return hotTrackColor; }
			set { hotTrackColor = value; }
		}

		public bool IsSelected
		{
			get { return selected; }
			set
			{
				// Setting true on a button already selected raises nothing, so a second click on
				// it does nothing more. Setting false never raises Selected.
				if (selected == value)
					return;
				selected = value;
				Invalidate();
				if (value && Selected != null)
					Selected(this, EventArgs.Empty);
			}
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			hover = true;
			Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			hover = false;
			Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnClick(EventArgs e)
		{
			IsSelected = true;
			base.OnClick(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			using (SolidBrush back = new SolidBrush(hover ? mouseOverColor : normalColor))
				g.FillRectangle(back, ClientRectangle);
			int x = 4;
			if (image != null)
			{
				// The 16×16 image is centred vertically. At the default height of 24, y = (24 −
				// 16) / 2 = 4, and the caption then starts at x = 24 instead of 4.
				g.DrawImage(image, x, (Height - 16) / 2, 16, 16);
				x += 20;
			}
			// The caption falls back to ForeColor when HotTrackColor is Empty.
			Color fore = hover && !hotTrackColor.IsEmpty ? hotTrackColor : ForeColor;
			TextRenderer.DrawText(g, Text, Font, new Rectangle(x, 0, Width - x, Height), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			// Selected wins over hover, so a pressed button keeps its sunken border under the
			// mouse.
			if (selected)
				ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.SunkenOuter);
			else if (hover)
				ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.RaisedInner);
		}
	}
}
