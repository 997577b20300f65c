// Stand-in for the portal's action: a toolbar button or menu item, with sub-actions; Run hands it to its delegate.
using System.Collections;
using System.Drawing;

namespace UFIDA.U8.Portal.Framework.Actions
{
	public partial interface IAction
	{
		string Id { get; }
		string Text { get; set; }
		string ToolTipText { get; set; }
		Image Image { get; set; }
		object Tag { get; set; }
		IList Actions { get; }

		/// <summary>The toolbar group the action is shown in.</summary>
		string GetTypeName();

		void Run();
	}
}
