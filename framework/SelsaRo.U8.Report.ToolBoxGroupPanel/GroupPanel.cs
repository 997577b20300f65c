using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SelsaRo.U8.Report.ToolBox;

namespace SelsaRo.U8.Report.ToolBoxGroupPanel
{
	/// <summary>
	/// The toolbox: a caption bar per page, the selected page's buttons below its bar. The
	/// current state is the name of the chosen button of the open page.
	/// </summary>
	public class GroupPanel : UserControl
	{
		private readonly TabPageCollection tabPages;
		private int selectedIndex = -1;
		private Color colorLeft, colorRight, transparentColor, hotTrackColor = SystemColors.HotTrack;
		private Image upImage, downImage;
		private ImageList imageList;
		private bool hotTrack;
		private int tabHeight = 16;
		private int labelMaxLength = 32767;

		public event EventHandler CurrentStateChanged;

		public GroupPanel()
		{
			tabPages = new TabPageCollection(this);
		}

		[Browsable(false)]
		public TabPageCollection TabPages
		{
			get { return tabPages; }
		}

		public int SelectedIndex
		{
			get { return selectedIndex; }
			set
			{
				selectedIndex = value;
				Arrange();
				OnCurrentStateChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The name of the chosen button of the open page, e.g. "Arrow" or "DBText"; "" when none.
		/// </summary>
		[Browsable(false)]
		public string CurrentState
		{
			get
			{
				if (selectedIndex < 0 || selectedIndex >= tabPages.Count || tabPages[selectedIndex].CurrentButton == null)
					return "";
				return tabPages[selectedIndex].CurrentButton.Name;
			}
		}

		/// <summary>
		/// Goes back to the pointer of the open page.
		/// </summary>
		public void ResetState()
		{
			if (selectedIndex >= 0 && selectedIndex < tabPages.Count)
				tabPages[selectedIndex].resetState();
		}

		public Color ColorLeft
		{
			get { return colorLeft; }
			set { colorLeft = value; Invalidate(true); }
		}

		public Color ColorRight
		{
			get { return colorRight; }
			set { colorRight = value; Invalidate(true); }
		}

		/// <summary>
		/// The colour made transparent in the button images as they are added.
		/// </summary>
		public Color TransparentColor
		{
			get { return transparentColor; }
			set { transparentColor = value; }
		}

		/// <summary>
		/// The image on the bar of the open page.
		/// </summary>
		public Image UpImage
		{
			get { return upImage; }
			set { upImage = value; Invalidate(true); }
		}

		/// <summary>
		/// The image on the bars of the closed pages.
		/// </summary>
		public Image DownImage
		{
			get { return downImage; }
			set { downImage = value; Invalidate(true); }
		}

		public ImageList ImageList
		{
			get { return imageList; }
			set { imageList = value; }
		}

		public bool HotTrack
		{
			get { return hotTrack; }
			set { hotTrack = value; }
		}

		public Color HotTrackColor
		{
			get { return hotTrackColor; }
			set { hotTrackColor = value; }
		}

		public int TabHeight
		{
			get { return tabHeight; }
			set { tabHeight = value; Arrange(); }
		}

		/// <summary>
		/// Captions longer than this are cut.
		/// </summary>
		public int LabelMaxLenght
		{
			get { return labelMaxLength; }
			set { labelMaxLength = value; }
		}

		internal void PageAdded(TabPage page)
		{
			Bar bar = new Bar(this, page);
			page.Tag = bar;
			page.CurrentChanged += new EventHandler(OnCurrentStateChanged);
			foreach (ToolBoxButton b in page.Buttons)
			{
				if (b.Text.Length > labelMaxLength)
					b.Text = b.Text.Substring(0, labelMaxLength);
				b.HotTrackColor = hotTrack ? hotTrackColor : Color.Empty;
				if (b.Image is Bitmap && !transparentColor.IsEmpty)
					((Bitmap)b.Image).MakeTransparent(transparentColor);
			}
			Controls.Add(page);
			Controls.Add(bar);
			if (selectedIndex < 0)
				selectedIndex = 0;
			Arrange();
		}

		/// <summary>
		/// Bars of the pages up to the open one at the top, the open page below them, the other
		/// bars at the bottom.
		/// </summary>
		private void Arrange()
		{
			SuspendLayout();
			for (int i = tabPages.Count - 1; i >= 0; i--)
			{
				TabPage page = tabPages[i];
				Bar bar = (Bar)page.Tag;
				bar.Height = tabHeight + 4;
				bar.Dock = i <= selectedIndex ? DockStyle.Top : DockStyle.Bottom;
				page.Visible = i == selectedIndex;
			}
			// docking takes the controls from the back: the first bar goes to the very back, the
			// bar under the open page to the front of the bottom ones
			for (int i = tabPages.Count - 1; i > selectedIndex; i--)
				((Control)tabPages[i].Tag).BringToFront();
			for (int i = selectedIndex; i >= 0; i--)
				((Control)tabPages[i].Tag).SendToBack();
			if (selectedIndex >= 0 && selectedIndex < tabPages.Count)
				tabPages[selectedIndex].BringToFront();
			ResumeLayout();
			Invalidate(true);
		}

		private void OnCurrentStateChanged(object sender, EventArgs e)
		{
			if (CurrentStateChanged != null)
				CurrentStateChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// The caption bar of a page; a click opens the page.
		/// </summary>
		private class Bar : Control
		{
			private readonly GroupPanel panel;
			private readonly TabPage page;

			public Bar(GroupPanel panel, TabPage page)
			{
				this.panel = panel;
				this.page = page;
				Text = page.Text;
				SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
			}

			protected override void OnClick(EventArgs e)
			{
				panel.SelectedIndex = panel.tabPages.IndexOf(page);
				base.OnClick(e);
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				Rectangle r = ClientRectangle;
				Color left = panel.colorLeft.IsEmpty ? SystemColors.ControlDark : panel.colorLeft;
				Color right = panel.colorRight.IsEmpty ? SystemColors.Control : panel.colorRight;
				if (r.Width > 0 && r.Height > 0)
					using (LinearGradientBrush b = new LinearGradientBrush(r, left, right, LinearGradientMode.Horizontal))
						e.Graphics.FillRectangle(b, r);
				Image img = panel.tabPages.IndexOf(page) == panel.selectedIndex ? panel.upImage : panel.downImage;
				int x = 4;
				if (img != null)
				{
					e.Graphics.DrawImage(img, x, (r.Height - 12) / 2, 12, 12);
					x += 16;
				}
				TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(x, 0, r.Width - x, r.Height), Color.White, TextFormatFlags.VerticalCenter);
			}
		}
	}

	public class TabPageCollection : CollectionBase
	{
		private readonly GroupPanel owner;

		internal TabPageCollection(GroupPanel owner)
		{
			this.owner = owner;
		}

		public TabPage this[int index]
		{
			get { return (TabPage)InnerList[index]; }
		}

		public int IndexOf(TabPage page)
		{
			return InnerList.IndexOf(page);
		}

		public void AddRange(TabPage[] pages)
		{
			foreach (TabPage page in pages)
			{
				InnerList.Add(page);
				owner.PageAdded(page);
			}
		}
	}
}
