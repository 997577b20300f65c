// Stand-in for the portal's selection event arguments: the viewer's new selection.
using System;
using UFIDA.U8.Portal.Common.Core;

namespace UFIDA.U8.Portal.Framework.Viewers
{
	public partial class SelectionEventArgs : EventArgs
	{
		public SelectionEventArgs(ISelection selection)
		{
			Selection = selection;
		}

		public ISelection Selection { get; private set; }
	}
}
