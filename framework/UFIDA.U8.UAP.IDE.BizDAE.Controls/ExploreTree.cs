using System.Windows.Forms;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 浏览树: a right click selects the node under the mouse and opens that node's own context menu.
	/// </summary>
	public abstract class ExploreTree : TreeView
	{
		protected ExploreTree()
		{
			this.HideSelection = false;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button != MouseButtons.Right)
				return;
			ExploreTreeNode node = GetNodeAt(e.X, e.Y) as ExploreTreeNode;
			if (node == null)
				return;
			SelectedNode = node;
			ContextMenu menu = node.GetContextMenu();
			if (menu != null && menu.MenuItems.Count > 0)
				menu.Show(this, e.Location);
		}
	}
}
