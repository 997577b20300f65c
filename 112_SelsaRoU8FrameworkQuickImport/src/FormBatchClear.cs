using System.Windows.Forms;

namespace SelsaRo.U8.Framework.QuickImport
{
	/// <summary>
	/// 清理批次档案 (batch archive clearing): the part names this screen only by its menu item and help topic, not its work, so it opens
	/// as an empty window.
	/// </summary>
	internal class FormBatchClear : Form
	{
		public FormBatchClear()
		{
			Text = "清理批次档案";
		}
	}
}
