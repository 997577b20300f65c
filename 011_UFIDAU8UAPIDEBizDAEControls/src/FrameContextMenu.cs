/*
 * Context menu type for frame controls, with no members beyond ContextMenu.
 */
using System.Windows.Forms;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 框架控件的快捷菜单。
	/// </summary>
	public class FrameContextMenu : ContextMenu
	{
		public FrameContextMenu()
		{
		}
	}
}
