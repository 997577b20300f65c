// Builds a tree of coded items (class of SELSARO.U8.Budget.Web.Common, missing from the repo; written from
// its callers): each item hangs under its parent code by the coding scheme, or under the root.
using System.Collections;
using Microsoft.Web.UI.WebControls;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Web.Common
{
	public class SortTreeView
	{
		private readonly TreeNode mRoot;

		public SortTreeView(TreeNode root)
		{
			mRoot = root;
		}

		/// <summary>
		/// 各项(ISortItem)按编码排好后挂到上级编码的节点下；节点 ID 为编码、NodeData 为 key
		/// </summary>
		public TreeNodeHashCollection CreateTree(ICollection items, CodeRule rule, string key, string closeImageUrl, string openImageUrl)
		{
			SortedList sorted = new SortedList();
			foreach (ISortItem item in items)
				sorted[item.SortItemCode] = item;
			TreeNodeHashCollection nodes = new TreeNodeHashCollection();
			foreach (ISortItem item in sorted.Values)
			{
				TreeNode node = new TreeNode();
				node.ID = item.SortItemCode;
				node.Text = "(" + item.SortItemCode + ")" + item.SortItemName;
				node.NodeData = key;
				node.ImageUrl = closeImageUrl;
				node.ExpandedImageUrl = openImageUrl;
				TreeNode parent = null;
				for (string code = rule == null ? "" : rule.GetParentCode(item.SortItemCode); parent == null && code != ""; code = rule.GetParentCode(code))
					parent = nodes.GetNode(code);
				(parent == null ? mRoot.Nodes : parent.Nodes).Add(node);
				nodes.Add(item.SortItemCode, node);
			}
			return nodes;
		}
	}

	/// <summary>
	/// 树上的节点，按编码取
	/// </summary>
	public class TreeNodeHashCollection : IEnumerable
	{
		private readonly Hashtable mNodes = new Hashtable();
		private readonly ArrayList mOrder = new ArrayList();

		public void Add(string code, TreeNode node)
		{
			mNodes[code] = node;
			mOrder.Add(node);
		}

		public TreeNode GetNode(string code)
		{
			return (TreeNode)mNodes[code ?? ""];
		}

		public int Count
		{
			get { return mOrder.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return mOrder.GetEnumerator();
		}
	}
}
