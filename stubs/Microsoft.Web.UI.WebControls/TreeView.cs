// Stand-in for the IE Web Controls TreeView: holds the nodes and the selected node index, and renders
// the tree as nested lists of links (the original is a browser behaviour; this is its plain HTML form).
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Microsoft.Web.UI.WebControls
{
	public partial class TreeView : WebControl, IPostBackDataHandler
	{
		private readonly TreeNodeCollection nodes;

		public TreeView()
		{
			nodes = new TreeNodeCollection(this);
		}

		public TreeNodeCollection Nodes { get { return nodes; } }

		public string SelectedNodeIndex
		{
			get { return (string)ViewState["SelectedNodeIndex"] ?? "0"; }
			set { ViewState["SelectedNodeIndex"] = value; }
		}

		public int ExpandLevel
		{
			get { return ViewState["ExpandLevel"] == null ? 0 : (int)ViewState["ExpandLevel"]; }
			set { ViewState["ExpandLevel"] = value; }
		}

		/// <summary>The frame that node links open in, unless a node names its own.</summary>
		public string Target
		{
			get { return (string)ViewState["Target"]; }
			set { ViewState["Target"] = value; }
		}

		public bool ShowToolTip
		{
			get { return ViewState["ShowToolTip"] == null || (bool)ViewState["ShowToolTip"]; }
			set { ViewState["ShowToolTip"] = value; }
		}

		public bool ShowLines
		{
			get { return ViewState["ShowLines"] == null || (bool)ViewState["ShowLines"]; }
			set { ViewState["ShowLines"] = value; }
		}

		public bool ShowPlus
		{
			get { return ViewState["ShowPlus"] == null || (bool)ViewState["ShowPlus"]; }
			set { ViewState["ShowPlus"] = value; }
		}

		public bool AutoPostBack
		{
			get { return ViewState["AutoPostBack"] != null && (bool)ViewState["AutoPostBack"]; }
			set { ViewState["AutoPostBack"] = value; }
		}

		/// <summary>The node at an index such as "0.2.1", or null when there is none.</summary>
		public TreeNode GetNodeFromIndex(string index)
		{
			if (index == null || index.Length == 0)
				return null;
			TreeNodeCollection level = nodes;
			TreeNode node = null;
			foreach (string part in index.Split('.'))
			{
				int position;
				if (!int.TryParse(part, out position) || position < 0 || position >= level.Count)
					return null;
				node = level[position];
				level = node.Nodes;
			}
			return node;
		}

		bool IPostBackDataHandler.LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
		{
			string selected = postCollection[UniqueID];
			if (selected == null || selected == SelectedNodeIndex)
				return false;
			SelectedNodeIndex = selected;
			return true;
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
		}

		protected override void OnPreRender(System.EventArgs e)
		{
			base.OnPreRender(e);
			if (Page != null)
				Page.RegisterRequiresPostBack(this);
		}

		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }

		protected override void RenderContents(HtmlTextWriter writer)
		{
			writer.Write("<input type=\"hidden\" name=\"" + UniqueID + "\" value=\"" + HttpUtility.HtmlAttributeEncode(SelectedNodeIndex) + "\" />");
			RenderNodes(writer, nodes);
		}

		private void RenderNodes(HtmlTextWriter writer, TreeNodeCollection level)
		{
			if (level.Count == 0)
				return;
			writer.Write("<ul>");
			foreach (TreeNode node in level)
			{
				string index = node.GetNodeIndex();
				writer.Write("<li id=\"" + ClientID + "_" + index.Replace('.', '_') + "\">");
				string href = node.NavigateUrl != null && node.NavigateUrl.Length > 0 ? node.NavigateUrl : "#";
				writer.Write("<a href=\"" + HttpUtility.HtmlAttributeEncode(href) + "\"");
				// a click selects the node: its index goes to the hidden field posted back as SelectedNodeIndex
				writer.Write(" onclick=\"document.getElementsByName('" + UniqueID + "')[0].value='" + index + "';\"");
				string target = node.Target != null && node.Target.Length > 0 ? node.Target : Target;
				if (target != null && target.Length > 0)
					writer.Write(" target=\"" + HttpUtility.HtmlAttributeEncode(target) + "\"");
				if (ShowToolTip)
					writer.Write(" title=\"" + HttpUtility.HtmlAttributeEncode(node.Text ?? "") + "\"");
				writer.Write(" data-index=\"" + index + "\" data-id=\"" + HttpUtility.HtmlAttributeEncode(node.ID ?? "") + "\" data-node=\"" + HttpUtility.HtmlAttributeEncode(node.NodeData ?? "") + "\">");
				writer.Write(HttpUtility.HtmlEncode(node.Text ?? ""));
				writer.Write("</a>");
				RenderNodes(writer, node.Nodes);
				writer.Write("</li>");
			}
			writer.Write("</ul>");
		}
	}
}
