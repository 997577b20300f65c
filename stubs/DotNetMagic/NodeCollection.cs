// Stand-in for the DotNetMagic node collection: the nodes of a TreeControl or of a Node, in order.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Controls
{
	public partial class NodeCollection : IEnumerable
	{
		private readonly List<Node> list = new List<Node>();
		private readonly TreeControl tree;
		internal readonly Node ParentNode;

		internal NodeCollection(TreeControl tree, Node parent)
		{
			this.tree = tree;
			ParentNode = parent;
		}

		internal TreeControl TreeControl
		{
			get { return tree != null ? tree : ParentNode == null ? null : ParentNode.TreeControl; }
		}

		public int Count
		{
			get { return list.Count; }
		}

		public Node this[int index]
		{
			get { return list[index]; }
		}

		public int Add(Node node)
		{
			node.Owner = this;
			list.Add(node);
			Show();
			node.ShowImage();
			return list.Count - 1;
		}

		public void Clear()
		{
			foreach (Node node in list)
				node.Owner = null;
			list.Clear();
			Show();
		}

		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}

		/// <summary>Puts the visible nodes, in order, into the tree.</summary>
		internal void Show()
		{
			TreeNodeCollection shown = tree != null ? tree.View.Nodes : ParentNode.TreeNode.Nodes;
			shown.Clear();
			foreach (Node node in list)
				if (node.Visible)
					shown.Add(node.TreeNode);
		}
	}
}
