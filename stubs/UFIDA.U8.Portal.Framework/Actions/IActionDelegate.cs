// Stand-in for the portal's action delegate: runs an action and follows the selection.
using UFIDA.U8.Portal.Common.Core;

namespace UFIDA.U8.Portal.Framework.Actions
{
	public partial interface IActionDelegate
	{
		void Run(IAction action);

		void SelectionChanged(IAction action, ISelection selection);
	}
}
