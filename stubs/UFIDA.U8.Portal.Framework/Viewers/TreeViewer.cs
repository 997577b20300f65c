// Stand-in for the portal's tree viewer: shows the children of its content (StructuredData) as a DotNetMagic tree,
// with the label provider's texts and images; Refresh updates the shown nodes from the content. Raises
// SelectionChanged when a node is selected and AfterCollapseExpand when one is expanded or collapsed.
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using UFIDA.U8.Portal.Common.Core;

namespace UFIDA.U8.Portal.Framework.Viewers
{
	public partial class TreeViewer
	{
		private readonly TreeControl tree = new TreeControl();

		public event SelectionEventHandler SelectionChanged;
		public event NodeEventHandler AfterCollapseExpand;

		public TreeViewer()
		{
			tree.AfterSelect += delegate(TreeControl tc, NodeEventArgs e)
			{
				if (SelectionChanged != null)
					SelectionChanged(new SelectionEventArgs(new StructuredSelection(e.Node.Tag)));
			};
			tree.AfterExpand += RaiseCollapseExpand;
			tree.AfterCollapse += RaiseCollapseExpand;
		}

		public Control Control
		{
			get { return tree; }
		}

		/// <summary>Whether node texts can be edited in place.</summary>
		public bool AutoEdited { get; set; }

		public StructuredData ContentProvider { get; set; }

		public ILabelProvider LabelProvider { get; set; }

		public void Refresh()
		{
			if (ContentProvider == null)
			{
				tree.Nodes.Clear();
				return;
			}
			Fill(tree.Nodes, ContentProvider);
		}

		/// <summary>Keeps the nodes already shown for the same elements, so the selection stays.</summary>
		private void Fill(NodeCollection nodes, StructuredData parent)
		{
			bool same = nodes.Count == parent.Children.Count;
			for (int i = 0; same && i < nodes.Count; i++)
				same = nodes[i].Tag == parent.Children[i];
			if (!same)
			{
				nodes.Clear();
				foreach (StructuredData child in parent.Children)
				{
					Node node = new Node();
					node.Tag = child;
					nodes.Add(node);
				}
			}
			foreach (Node node in nodes)
			{
				StructuredData data = (StructuredData)node.Tag;
				if (LabelProvider != null)
				{
					node.Text = LabelProvider.GetText(data);
					node.Image = LabelProvider.GetImage(data);
				}
				node.Visible = data.Visible;
				Fill(node.Nodes, data);
			}
		}

		private void RaiseCollapseExpand(TreeControl tc, NodeEventArgs e)
		{
			if (AfterCollapseExpand != null)
				AfterCollapseExpand(tc, e);
		}
	}
}
