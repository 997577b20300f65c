using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelsaRo.U8.Report.WindowFrameWork
{
	/// <summary>
	/// The designer's frame: documents as tabs in the middle, tool windows as tabs on the left,
	/// right, top or bottom side, each side with a splitter to size it.
	/// </summary>
	public class DockManager : UserControl
	{
		private readonly TabControl documents = new TabControl();
		private readonly Dictionary<DockState, TabControl> sides = new Dictionary<DockState, TabControl>();
		private readonly Dictionary<DockState, Splitter> splitters = new Dictionary<DockState, Splitter>();
		private readonly List<Content> documentList = new List<Content>();
		private Content activeAutoHideContent;

		public DockManager()
		{
			Dock = DockStyle.Fill;
			documents.Dock = DockStyle.Fill;
			Controls.Add(documents);
			AddSide(DockState.DockBottom, DockStyle.Bottom, new Size(200, 160));
			AddSide(DockState.DockTop, DockStyle.Top, new Size(200, 160));
			AddSide(DockState.DockRight, DockStyle.Right, new Size(220, 200));
			AddSide(DockState.DockLeft, DockStyle.Left, new Size(240, 200));
		}

		private void AddSide(DockState state, DockStyle dock, Size size)
		{
			TabControl side = new TabControl();
			side.Dock = dock;
			side.Size = size;
			side.Alignment = TabAlignment.Bottom;
			side.Visible = false;
			Splitter splitter = new Splitter();
			splitter.Dock = dock;
			splitter.Visible = false;
			sides[state] = side;
			splitters[state] = splitter;
			Controls.Add(splitter);
			Controls.Add(side);
		}

		/// <summary>
		/// The auto-hidden window shown at the moment; windows here are never auto-hidden.
		/// </summary>
		[Browsable(false), DefaultValue(null)]
		public Content ActiveAutoHideContent
		{
			get { return activeAutoHideContent; }
			set { activeAutoHideContent = value; }
		}

		/// <summary>
		/// The documents in the order they were shown.
		/// </summary>
		[Browsable(false)]
		public Content[] Documents
		{
			get { return documentList.ToArray(); }
		}

		[Browsable(false)]
		public Content ActiveDocument
		{
			get
			{
				TabPage page = documents.SelectedTab;
				return page == null || page.Controls.Count == 0 ? null : page.Controls[0] as Content;
			}
		}

		/// <summary>
		/// In an MDI form the manager holds the documents itself, in place of the MDI client area.
		/// </summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (Parent == null)
				return;
			Parent.ControlAdded += delegate(object sender, ControlEventArgs ce) { HideMdiClient(ce.Control); };
			foreach (Control c in Parent.Controls)
				HideMdiClient(c);
		}

		private static void HideMdiClient(Control c)
		{
			if (c is MdiClient)
				c.Visible = false;
		}

		internal void Add(Content content)
		{
			TabControl host = Host(content);
			TabPage page = Page(content);
			// the side is laid out before the window goes in, so the window never has an empty
			// size (an embedded form of no size cannot be shown)
			ShowHost(host, true);
			PerformLayout();
			if (page == null)
			{
				page = new TabPage(content.Text);
				host.TabPages.Add(page);
				host.PerformLayout();
				content.TopLevel = false;
				content.FormBorderStyle = FormBorderStyle.None;
				content.Bounds = page.ClientRectangle;
				content.Dock = DockStyle.Fill;
				content.TextChanged += delegate { if (content.Parent != null) content.Parent.Text = content.Text; };
				page.Controls.Add(content);
				if (content.IsDocument)
					documentList.Add(content);
			}
			host.SelectedTab = page;
			content.Visible = true;
		}

		internal void Activate(Content content)
		{
			TabPage page = Page(content);
			if (page == null)
				return;
			((TabControl)page.Parent).SelectedTab = page;
			content.Focus();
		}

		/// <summary>
		/// Takes a window out of the frame: hidden (kept for the next Show) or closed.
		/// </summary>
		internal void Remove(Content content, bool closed)
		{
			TabPage page = Page(content);
			if (page == null)
				return;
			TabControl host = (TabControl)page.Parent;
			page.Controls.Remove(content);
			host.TabPages.Remove(page);
			page.Dispose();
			documentList.Remove(content);
			content.Visible = false;
			if (host != documents && host.TabPages.Count == 0)
				ShowHost(host, false);
		}

		private TabControl Host(Content content)
		{
			if (content.IsDocument)
				return documents;
			DockState side = content.ShowHint;
			if (!sides.ContainsKey(side))
				side = (content.AllowedStates & ContentStates.DockLeft) != 0 ? DockState.DockLeft : DockState.DockRight;
			return sides[side];
		}

		private TabPage Page(Content content)
		{
			return content.Parent as TabPage;
		}

		private void ShowHost(TabControl host, bool visible)
		{
			if (host == documents)
				return;
			foreach (KeyValuePair<DockState, TabControl> side in sides)
			{
				if (side.Value == host)
				{
					host.Visible = visible;
					splitters[side.Key].Visible = visible;
				}
			}
		}
	}
}
