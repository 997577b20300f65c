/*
 * Describes one menu entry and the typed list that holds its sub-entries. An entry keeps its
 * caption, shortcut, enabled and checked flags, plus a child collection; a non-empty collection
 * makes it a sub-menu. Its four events are raised through PerformClick and the internal On
 * methods, and each does nothing when no handler is attached.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelsaRo.U8.Report.Menu
{
	public delegate void CommandHandler(MenuCommand item);

	/// <summary>
	/// One menu entry: a command, a separator ("-") or a sub-menu (its MenuCommands). PopupStart
	/// and PopupEnd are raised when its sub-menu opens and closes, Update before it is shown.
	/// </summary>
	public class MenuCommand : Component
	{
		private string text;
		private Shortcut shortcut = Shortcut.None;
		private bool enabled = true;
		private bool isChecked;
		/// <summary>
		/// Created with the entry and never replaced, so MenuCommands never returns null; an empty
		/// collection means a plain command.
		/// </summary>
		private readonly MenuCommandCollection menuCommands = new MenuCommandCollection();

		public event EventHandler Click;
		public event EventHandler Update;
		public event CommandHandler PopupStart;
		public event CommandHandler PopupEnd;

		public MenuCommand(string text)
		{
			this.text = text;
		}

		public MenuCommand(string text, Shortcut shortcut) : this(text)
		{
			this.shortcut = shortcut;
		}

		public string Text
		{
			get { return text; }
			set { text = value; }
		}

		public Shortcut Shortcut
		{
			get { return shortcut; }
			set { shortcut = value; }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		public bool Checked
		{
			get { return isChecked; }
			set { isChecked = value; }
		}

		public MenuCommandCollection MenuCommands
		{
			get { return menuCommands; }
		}

		public bool IsSeparator
		{
			// Only the exact text "-" counts; " -" or a null caption is an ordinary entry.
			get { return text == "-"; }
		}

		/// <summary>
		/// Raises Click whatever Enabled or Checked hold.
		/// </summary>
		public void PerformClick()
		{
			if (Click != null)
				Click(this, EventArgs.Empty);
		}

		internal void OnUpdate()
		{
			if (Update != null)
				Update(this, EventArgs.Empty);
		}

		internal void OnPopupStart()
		{
			if (PopupStart != null)
				PopupStart(this);
		}

		internal void OnPopupEnd()
		{
			if (PopupEnd != null)
				PopupEnd(this);
		}
	}

	public class MenuCommandCollection : CollectionBase
	{
		public MenuCommand this[int index]
		{
			get { return (MenuCommand)InnerList[index]; }
		}

		public int Add(MenuCommand command)
		{
			return InnerList.Add(command);
		}

		/// <summary>
		/// Adds straight to InnerList, so CollectionBase's insert hooks are not run for these
		/// entries.
		/// </summary>
		public void AddRange(MenuCommand[] commands)
		{
			InnerList.AddRange(commands);
		}

		public MenuCommand[] ToArray()
		{
			// Builds a new array, so changing it leaves the collection unchanged.
			return (MenuCommand[])InnerList.ToArray(typeof(MenuCommand));
		}
	}
}
