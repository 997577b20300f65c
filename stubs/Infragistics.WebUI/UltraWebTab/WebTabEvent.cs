// Stand-in for the Infragistics tab click event data: the tab clicked.
using System;

namespace Infragistics.WebUI.UltraWebTab
{
	public partial class WebTabEvent : EventArgs
	{
		private readonly Tab tab;

		public WebTabEvent(Tab tab)
		{
			this.tab = tab;
		}

		public Tab Tab
		{
			get { return tab; }
		}
	}
}
