// Stand-in for the portal's main frame: the window that hosts the parts, and opening a menu item of the portal (its
// form, on the extension string given) as the portal's menu does.
using System.Windows.Forms;

namespace UFIDA.U8.Portal.Framework.MainFrames
{
	public partial interface IMainFrame
	{
		Form Form { get; }

		void OpenMenu(string menuID, string subSysID, string authID, string caption, string extension);
	}
}
