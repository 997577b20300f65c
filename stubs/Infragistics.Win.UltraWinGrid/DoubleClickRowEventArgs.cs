// Stand-in for the Infragistics row double-click arguments: the row.
using System;

namespace Infragistics.Win.UltraWinGrid
{
	public partial class DoubleClickRowEventArgs : EventArgs
	{
		public DoubleClickRowEventArgs(UltraGridRow row)
		{
			Row = row;
		}

		public UltraGridRow Row { get; private set; }
	}
}
