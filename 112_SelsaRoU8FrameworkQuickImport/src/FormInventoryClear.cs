using System.Windows.Forms;

namespace SelsaRo.U8.Framework.QuickImport
{
	/// <summary>
	/// 清理存货 (inventory clearing): the part names this screen only by its menu item and help topic, not its work, so it opens
	/// as an empty window.
	/// </summary>
	internal class FormInventoryClear : Form
	{
		public FormInventoryClear()
		{
			Text = "清理存货";
		}
	}
}
