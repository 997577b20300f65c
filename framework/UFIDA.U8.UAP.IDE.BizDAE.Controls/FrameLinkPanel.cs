using System.Drawing;
using System.Windows.Forms;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 框架连接面板: holds DataListFrames and draws each link as a line from the side of the starter frame to the
	/// facing side of the ender frame, at the height of the linked items. Lines follow frames as they move, resize or
	/// scroll.
	/// </summary>
	public class FrameLinkPanel : Panel
	{
		private FrameLinkerCollection _linkers;

		public FrameLinkPanel()
		{
			_linkers = new FrameLinkerCollection(this);
			this.AutoScroll = true;
			this.BackColor = SystemColors.AppWorkspace;
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
		}

		public FrameLinkerCollection Linkers
		{
			get { return _linkers; }
		}

		protected internal virtual void OnLinkerAdded(FrameLinker linker)
		{
			Invalidate();
		}

		protected internal virtual void OnLinkerRemoved(FrameLinker linker)
		{
			Invalidate();
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			DataListFrame frame = e.Control as DataListFrame;
			if (frame != null)
			{
				frame.ItemsVScroll += new ScrollEventHandler(Frame_Changed);
				frame.LocationChanged += new System.EventHandler(Frame_Changed);
				frame.SizeChanged += new System.EventHandler(Frame_Changed);
			}
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved(e);
			DataListFrame frame = e.Control as DataListFrame;
			if (frame == null)
				return;
			frame.ItemsVScroll -= new ScrollEventHandler(Frame_Changed);
			frame.LocationChanged -= new System.EventHandler(Frame_Changed);
			frame.SizeChanged -= new System.EventHandler(Frame_Changed);
			// links into a removed frame go with it
			for (int i = _linkers.Count - 1; i >= 0; i--)
			{
				FrameLinker linker = _linkers[i];
				if (linker.Starter.OwnerFrame == frame || linker.Ender.OwnerFrame == frame
					|| linker.Starter.OwnerFrame == null || linker.Ender.OwnerFrame == null)
					_linkers.Remove(linker);
			}
		}

		private void Frame_Changed(object sender, System.EventArgs e)
		{
			Invalidate();
		}

		protected override void OnScroll(ScrollEventArgs se)
		{
			base.OnScroll(se);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Pen pen = new Pen(Color.Black, 2))
			{
				foreach (FrameLinker linker in _linkers)
				{
					DataListFrame starter = linker.Starter.OwnerFrame;
					DataListFrame ender = linker.Ender.OwnerFrame;
					if (starter == null || ender == null || !starter.Visible || !ender.Visible)
						continue;
					Rectangle from = RectangleToClient(starter.GetItemScreenRectange(linker.Starter));
					Rectangle to = RectangleToClient(ender.GetItemScreenRectange(linker.Ender));
					// leave from the side facing the other frame
					bool rightward = from.Left + from.Width / 2 <= to.Left + to.Width / 2;
					Point p1 = new Point(rightward ? from.Right : from.Left, from.Top);
					Point p2 = new Point(rightward ? to.Left : to.Right, to.Top);
					int bend = rightward ? 12 : -12;
					e.Graphics.DrawLines(pen, new Point[] { p1, new Point(p1.X + bend, p1.Y), new Point(p2.X - bend, p2.Y), p2 });
				}
			}
		}
	}
}
