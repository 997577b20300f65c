using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelsaRo.U8.Report.WindowFrameWork
{
	/// <summary>
	/// A window the DockManager hosts: a tool window docked on the side its ShowHint names, or a
	/// document shown as a tab (no ShowHint, or states that allow no docking). Closing a
	/// HideOnClose window only hides it.
	/// </summary>
	public class Content : Form
	{
		private const ContentStates Docking = ContentStates.DockLeft | ContentStates.DockRight | ContentStates.DockTop | ContentStates.DockBottom;
		private ContentStates allowedStates = ContentStates.TabVisible | ContentStates.Hide | ContentStates.Float | Docking;
		private DockState showHint = DockState.Document;
		private bool hideOnClose;
		private DockManager manager;

		public Content()
		{
			TopLevel = false;
			FormBorderStyle = FormBorderStyle.None;
		}

				public ContentStates AllowedStates
		{
			get { return allowedStates; }
			set { allowedStates = value; }
		}

		[DefaultValue(DockState.Document)]
		public DockState ShowHint
		{
			get { return showHint; }
			set { showHint = value; }
		}

		[DefaultValue(false)]
		public bool HideOnClose
		{
			get { return hideOnClose; }
			set { hideOnClose = value; }
		}

		/// <summary>
		/// A document unless it is hinted to a side and its states allow docking.
		/// </summary>
		[Browsable(false)]
		public bool IsDocument
		{
			get { return showHint == DockState.Document || showHint == DockState.Float || (allowedStates & Docking) == 0; }
		}

		[Browsable(false)]
		public DockManager DockManager
		{
			get { return manager; }
		}

		/// <summary>
		/// Shows the window in the manager: a document gets a tab, a tool window its side.
		/// </summary>
		public void Show(DockManager dockManager)
		{
			manager = dockManager;
			dockManager.Add(this);
		}

		public new void Activate()
		{
			if (manager != null)
				manager.Activate(this);
			else
				base.Activate();
		}

		/// <summary>
		/// Never of no size: an embedded window of no size cannot be shown (it is kept a pixel
		/// wide while its side or the document area is squeezed to nothing).
		/// </summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			base.SetBoundsCore(x, y, Math.Max(1, width), Math.Max(1, height), specified);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (e.Cancel || manager == null)
				return;
			if (hideOnClose)
			{
				e.Cancel = true;
				manager.Remove(this, false);
			}
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			if (manager != null)
				manager.Remove(this, true);
		}
	}
}
