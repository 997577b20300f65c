// Stand-in for the IE Web Controls TreeNode: a node with text, data, link and child nodes.
using System.Web.UI;

namespace Microsoft.Web.UI.WebControls
{
	public partial class TreeNode
	{
		private readonly TreeNodeCollection nodes;
		private readonly AttributeCollection attributes = new AttributeCollection(new StateBag(true));
		internal TreeNodeCollection owner;

		public TreeNode()
		{
			nodes = new TreeNodeCollection(this);
		}

		public string ID { get; set; }
		public string Text { get; set; }
		public string NodeData { get; set; }
		public string ImageUrl { get; set; }
		public string ExpandedImageUrl { get; set; }
		public string NavigateUrl { get; set; }
		public string Target { get; set; }
		public bool Expanded { get; set; }
		public bool CheckBox { get; set; }
		public bool Checked { get; set; }
		public string Type { get; set; }

		public TreeNodeCollection Nodes { get { return nodes; } }

		public AttributeCollection Attributes { get { return attributes; } }

		/// <summary>The parent node, or the TreeView for a root node.</summary>
		public object Parent
		{
			get { return owner == null ? null : (owner.ParentNode != null ? (object)owner.ParentNode : owner.ParentTree); }
		}

		/// <summary>The collection that holds this node and its siblings.</summary>
		public TreeNodeCollection GetSiblingNodeCollection()
		{
			return owner;
		}

		/// <summary>Takes the node out of the collection that holds it.</summary>
		public void Remove()
		{
			if (owner != null)
				owner.Remove(this);
		}

		/// <summary>The node's position from the root, as "0.2.1".</summary>
		public string GetNodeIndex()
		{
			if (owner == null)
				return "";
			string own = owner.IndexOf(this).ToString();
			return owner.ParentNode == null ? own : owner.ParentNode.GetNodeIndex() + "." + own;
		}
	}
}
