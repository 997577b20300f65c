using System.Windows.Forms;

namespace SelsaRo.U8.Framework.QuickImport
{
	/// <summary>
	/// PE转换LP (PE to LP conversion): the part names this screen only by its menu item and help topic, not its work, so it opens
	/// as an empty window.
	/// </summary>
	internal class PEToLPTool : Form
	{
		public PEToLPTool()
		{
			Text = "PE转换LP";
		}
	}
}
