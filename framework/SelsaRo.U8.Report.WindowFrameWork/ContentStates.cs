using System;

namespace SelsaRo.U8.Report.WindowFrameWork
{
	/// <summary>
	/// Where a window may go. A window whose states allow no docking side is a document: it is
	/// shown as a tab in the middle of the DockManager.
	/// </summary>
	[Flags]
	public enum ContentStates
	{
		None = 0,
		ShowOnly = 1,
		TabVisible = 2,
		Hide = 4,
		Float = 8,
		AutoHide = 16,
		DockLeft = 32,
		DockRight = 64,
		DockTop = 128,
		DockBottom = 256
	}

	/// <summary>
	/// The side a tool window is docked on when it is first shown.
	/// </summary>
	public enum DockState
	{
		Unknown,
		Float,
		DockLeft,
		DockRight,
		DockTop,
		DockBottom,
		Document
	}

	public class ContentEventArgs : EventArgs
	{
		private readonly Content content;

		public ContentEventArgs(Content content)
		{
			this.content = content;
		}

		public Content Content
		{
			get { return content; }
		}
	}
}
