// Stand-in for the Infragistics tree node: a caption, the page it opens, the frame it opens it in, and its child nodes.
namespace Infragistics.WebUI.UltraWebNavigator
{
	public partial class Node
	{
		private readonly Nodes nodes = new Nodes();

		public string Text { get; set; }
		public string TargetUrl { get; set; }
		public string TargetFrame { get; set; }

		public Nodes Nodes
		{
			get { return nodes; }
		}
	}
}
