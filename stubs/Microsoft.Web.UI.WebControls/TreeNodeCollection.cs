// Stand-in for the IE Web Controls TreeNodeCollection: the child nodes of a TreeView or a TreeNode.
using System.Collections;

namespace Microsoft.Web.UI.WebControls
{
	public partial class TreeNodeCollection : IEnumerable
	{
		private readonly ArrayList list = new ArrayList();
		internal readonly TreeNode ParentNode;
		internal readonly TreeView ParentTree;

		public TreeNodeCollection()
		{
		}

		internal TreeNodeCollection(TreeNode parent)
		{
			ParentNode = parent;
		}

		internal TreeNodeCollection(TreeView parent)
		{
			ParentTree = parent;
		}

		public int Count { get { return list.Count; } }

		public TreeNode this[int index] { get { return (TreeNode)list[index]; } }

		public void Add(TreeNode node)
		{
			node.owner = this;
			list.Add(node);
		}

		public void AddAt(int index, TreeNode node)
		{
			node.owner = this;
			list.Insert(index, node);
		}

		public void Remove(TreeNode node)
		{
			list.Remove(node);
			node.owner = null;
		}

		public void RemoveAt(int index)
		{
			Remove(this[index]);
		}

		public void Clear()
		{
			list.Clear();
		}

		public int IndexOf(TreeNode node)
		{
			return list.IndexOf(node);
		}

		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}
}
