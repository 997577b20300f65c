// Stand-in for the portal proxy's input of a .NET form editor: the editor's toolbar actions by id; OnActionsChange
// tells the host (ActionsChanged) that they changed.
using System;
using System.Collections;
using UFIDA.U8.Portal.Common.Collections;
using UFIDA.U8.Portal.Framework.MainFrames;
using UFIDA.U8.Portal.Proxy.supports;

namespace UFIDA.U8.Portal.Proxy.editors
{
	public partial class NetFormInput : IEditorInput
	{
		private readonly NormalHashtable actions = new NormalHashtable();

		public event EventHandler ActionsChanged;

		public NormalHashtable Actions
		{
			get { return actions; }
		}

		public void OnActionsChange(ButtonChangeType type, Hashtable changed)
		{
			if (ActionsChanged != null)
				ActionsChanged(this, EventArgs.Empty);
		}
	}
}
