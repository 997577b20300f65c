// Stand-in for the Infragistics toolbar's click event data: the button clicked.
using System;

namespace Infragistics.WebUI.UltraWebToolbar
{
	public partial class ButtonEvent : EventArgs
	{
		private readonly TBarButton button;

		public ButtonEvent(TBarButton button)
		{
			this.button = button;
		}

		public TBarButton Button
		{
			get { return button; }
		}
	}
}
