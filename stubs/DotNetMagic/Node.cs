// Stand-in for the DotNetMagic tree node: text, image and tag of one node of a TreeControl, its child nodes, and
// whether it is shown (a hidden node stays in Nodes but not in the tree).
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Controls
{
	public partial class Node
	{
		internal readonly TreeNode TreeNode = new TreeNode();
		private readonly NodeCollection nodes;
		private Image image;
		private bool visible = true;
		internal NodeCollection Owner;

		public Node()
		{
			TreeNode.Tag = this;
			nodes = new NodeCollection(null, this);
		}

		public Node(string text)
			: this()
		{
			Text = text;
		}

		public string Text
		{
			get { return TreeNode.Text; }
			set { TreeNode.Text = value; }
		}

		public object Tag { get; set; }

		public NodeCollection Nodes
		{
			get { return nodes; }
		}

		/// <summary>The node that holds this one; null for a top node.</summary>
		public Node Parent
		{
			get { return Owner == null ? null : Owner.ParentNode; }
		}

		public TreeControl TreeControl
		{
			get { return Owner == null ? null : Owner.TreeControl; }
		}

		public Image Image
		{
			get { return image; }
			set
			{
				image = value;
				ShowImage();
			}
		}

		public bool Visible
		{
			get { return visible; }
			set
			{
				visible = value;
				if (Owner != null)
					Owner.Show();
			}
		}

		public bool IsExpanded
		{
			get { return TreeNode.IsExpanded; }
		}

		public void Expand()
		{
			TreeNode.Expand();
		}

		public void Collapse()
		{
			TreeNode.Collapse();
		}

		/// <summary>Makes this node the tree's selected node.</summary>
		public void Select()
		{
			if (TreeNode.TreeView != null)
				TreeNode.TreeView.SelectedNode = TreeNode;
		}

		internal void ShowImage()
		{
			TreeControl tree = TreeControl;
			if (tree == null)
				return;
			int index = image == null ? -1 : tree.ImageIndex(image);
			TreeNode.ImageIndex = index;
			TreeNode.SelectedImageIndex = index;
			foreach (Node child in nodes)
				child.ShowImage();
		}
	}
}
