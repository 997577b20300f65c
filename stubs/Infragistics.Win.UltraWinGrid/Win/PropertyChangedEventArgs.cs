// Stand-in for the Infragistics property change arguments: which property changed (ChangeInfo.PropId).
using System;

namespace Infragistics.Win
{
	public partial class PropertyChangedEventArgs : EventArgs
	{
		public PropertyChangedEventArgs(PropChangeInfo changeInfo)
		{
			ChangeInfo = changeInfo;
		}

		public PropChangeInfo ChangeInfo { get; private set; }
	}
}
