// Stand-in for the DotNetMagic TreeControl (third-party WinForms tree): the members the portal's tree viewer and the
// message center use, shown through a WinForms TreeView. Its nodes are Node objects (Text, Image, Tag, Visible).
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Controls
{
	public partial class TreeControl : UserControl
	{
		internal readonly TreeView View = new TreeView();
		private readonly NodeCollection nodes;

		public event NodeEventHandler AfterExpand;
		public event NodeEventHandler AfterCollapse;
		public event NodeEventHandler AfterSelect;

		public TreeControl()
		{
			nodes = new NodeCollection(this, null);
			View.Dock = DockStyle.Fill;
			View.HideSelection = false;
			View.ImageList = new ImageList();
			View.ImageList.ColorDepth = ColorDepth.Depth32Bit;
			View.AfterExpand += delegate(object sender, TreeViewEventArgs e) { Raise(AfterExpand, e.Node); };
			View.AfterCollapse += delegate(object sender, TreeViewEventArgs e) { Raise(AfterCollapse, e.Node); };
			View.AfterSelect += delegate(object sender, TreeViewEventArgs e) { Raise(AfterSelect, e.Node); };
			Controls.Add(View);
		}

		public NodeCollection Nodes
		{
			get { return nodes; }
		}

		/// <summary>The selected node; null when none is.</summary>
		public Node SelectedNode
		{
			get { return View.SelectedNode == null ? null : (Node)View.SelectedNode.Tag; }
			set { View.SelectedNode = value == null ? null : value.TreeNode; }
		}

		public void ExpandAll()
		{
			View.ExpandAll();
		}

		internal int ImageIndex(Image image)
		{
			int index = View.ImageList.Images.IndexOf(image);
			if (index < 0)
			{
				View.ImageList.Images.Add(image);
				index = View.ImageList.Images.Count - 1;
			}
			return index;
		}

		private void Raise(NodeEventHandler handler, TreeNode treeNode)
		{
			if (handler != null)
				handler(this, new NodeEventArgs((Node)treeNode.Tag));
		}
	}
}
