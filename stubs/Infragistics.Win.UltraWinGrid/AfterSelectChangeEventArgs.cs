// Stand-in for the Infragistics selection change arguments.
using System;

namespace Infragistics.Win.UltraWinGrid
{
	public partial class AfterSelectChangeEventArgs : EventArgs
	{
	}
}
