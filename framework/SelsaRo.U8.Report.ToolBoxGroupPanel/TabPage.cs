/*
 * A scrolling page that holds toolbox buttons and remembers the chosen one. Each added button's
 * Selected event goes to button_Selected. That method records the button as current, clears the
 * others and raises CurrentChanged. resetState chooses the first button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelsaRo.U8.Report.ToolBox;

namespace SelsaRo.U8.Report.ToolBoxGroupPanel
{
	/// <summary>
	/// A page of the toolbox: a caption and its buttons, one of them selected.
	/// </summary>
	public class TabPage : Panel
	{
		private readonly List<ToolBoxButton> buttons = new List<ToolBoxButton>();
		/// <summary>
		/// Null until some button is selected.
		/// </summary>
		private ToolBoxButton current;

		internal event EventHandler CurrentChanged;

		public TabPage(string text)
		{
			Text = text;
			AutoScroll = true;
			Dock = DockStyle.Fill;
		}

		public void AddButton(ToolBoxButton button)
		{
			buttons.Add(button);
			button.Selected += new EventHandler(button_Selected);
			Controls.Add(button);
			// Docked controls are placed from the back of the z-order. Bringing each new button to
			// the front puts the first-added one at the top, so the buttons stack in the order
			// they were added.
			button.BringToFront();
		}

		/// <summary>
		/// Selects the first button (the pointer).
		/// </summary>
		public void resetState()
		{
			if (buttons.Count > 0)
			{
				// A selected button ignores IsSelected = true, so the handler is called directly
				// to still raise CurrentChanged.
				if (buttons[0].IsSelected)
					button_Selected(buttons[0], EventArgs.Empty);
				else
					buttons[0].IsSelected = true;
			}
		}

		public ToolBoxButton CurrentButton
		{
			get { return current; }
		}

		internal IList<ToolBoxButton> Buttons
		{
			get { return buttons; }
		}

		private void button_Selected(object sender, EventArgs e)
		{
			current = (ToolBoxButton)sender;
			// Setting false raises no Selected, so this loop does not re-enter the handler.
			foreach (ToolBoxButton b in buttons)
				if (b != current)
					b.IsSelected = false;
			if (CurrentChanged != null)
				CurrentChanged(this, EventArgs.Empty);
		}
	}
}
