// Stand-in for the Infragistics tree's node collection.
using System.Collections;

namespace Infragistics.WebUI.UltraWebNavigator
{
	public partial class Nodes : CollectionBase
	{
		public Node this[int index]
		{
			get { return (Node)List[index]; }
		}

		public Node Add(Node node)
		{
			List.Add(node);
			return node;
		}

		/// <summary>Adds a node with this caption and no page.</summary>
		public Node Add(string text)
		{
			Node node = new Node();
			node.Text = text;
			return Add(node);
		}
	}
}
