using System;
using System.Drawing;
using System.Windows.Forms;
using SelsaRo.U8.Report.Menu.Common;

namespace SelsaRo.U8.Report.Menu
{
	/// <summary>
	/// The menu bar: one entry per top MenuCommand. A sub-menu is built from its commands each
	/// time it opens, after PopupStart, so handlers may enable, check or add entries first.
	/// </summary>
	public class MenuControl : MenuStrip
	{
		private readonly MenuCommandCollection menuCommands = new MenuCommandCollection();
		private VisualStyle style = VisualStyle.Default;
		private bool multiLine;
		private int built = -1;

		public MenuControl()
		{
			Dock = DockStyle.Top;
		}

		public MenuCommandCollection MenuCommands
		{
			get { return menuCommands; }
		}

		public VisualStyle Style
		{
			get { return style; }
			set
			{
				style = value;
				RenderMode = value == VisualStyle.IDE ? ToolStripRenderMode.Professional : ToolStripRenderMode.System;
			}
		}

		/// <summary>
		/// Whether the bar wraps its entries onto several lines when it is too narrow.
		/// </summary>
		public bool MultiLine
		{
			get { return multiLine; }
			set
			{
				multiLine = value;
				LayoutStyle = value ? ToolStripLayoutStyle.Flow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			Build();
			base.OnHandleCreated(e);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			Build();
			base.OnVisibleChanged(e);
		}

		private void Build()
		{
			if (built == menuCommands.Count)
				return;
			built = menuCommands.Count;
			Items.Clear();
			foreach (MenuCommand mc in menuCommands)
				Items.Add(MenuItems.Create(mc));
		}
	}

	/// <summary>
	/// A menu opened at a point of the screen, made of MenuCommands.
	/// </summary>
	public class PopupMenu
	{
		private readonly MenuCommandCollection menuCommands = new MenuCommandCollection();

		public MenuCommandCollection MenuCommands
		{
			get { return menuCommands; }
		}

		public void TrackPopup(Point screenPos)
		{
			ContextMenuStrip strip = new ContextMenuStrip();
			MenuItems.Fill(strip.Items, menuCommands);
			strip.Closed += delegate { strip.BeginInvoke(new MethodInvoker(strip.Dispose)); };
			strip.Show(screenPos);
		}
	}

	/// <summary>
	/// Builds the tool strip items that show MenuCommands.
	/// </summary>
	internal static class MenuItems
	{
		internal static ToolStripItem Create(MenuCommand mc)
		{
			if (mc.IsSeparator)
				return new ToolStripSeparator();
			ToolStripMenuItem item = new ToolStripMenuItem(mc.Text);
			item.Enabled = mc.Enabled;
			item.Checked = mc.Checked;
			if (mc.Shortcut != Shortcut.None)
				item.ShortcutKeys = (Keys)mc.Shortcut;
			item.Click += delegate { if (mc.MenuCommands.Count == 0) mc.PerformClick(); };
			if (mc.MenuCommands.Count > 0)
			{
				item.DropDownItems.Add(new ToolStripSeparator());
				item.DropDownOpening += delegate
				{
					mc.OnPopupStart();
					item.DropDownItems.Clear();
					Fill(item.DropDownItems, mc.MenuCommands);
				};
				item.DropDownClosed += delegate { mc.OnPopupEnd(); };
			}
			return item;
		}

		internal static void Fill(ToolStripItemCollection items, MenuCommandCollection commands)
		{
			foreach (MenuCommand sub in commands)
			{
				sub.OnUpdate();
				items.Add(Create(sub));
			}
		}
	}
}
