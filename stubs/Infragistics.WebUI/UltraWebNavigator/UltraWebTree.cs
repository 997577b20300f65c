// Stand-in for the Infragistics UltraWebTree web control: its nodes, built by the page on every request, written as
// nested lists; a node with a page is a link into its target frame. The tree is always shown expanded.
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.UltraWebNavigator
{
	public partial class UltraWebTree : WebControl
	{
		private readonly Nodes nodes = new Nodes();

		public Nodes Nodes
		{
			get { return nodes; }
		}

		public string JavaScriptFilename { get; set; }
		public string JavaScriptFileNameCommon { get; set; }
		public string ImageDirectory { get; set; }

		public void ExpandAll()
		{
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			Write(writer, nodes);
		}

		private static void Write(HtmlTextWriter writer, Nodes list)
		{
			if (list.Count == 0)
				return;
			writer.Write("<ul>");
			foreach (Node node in list)
			{
				writer.Write("<li>");
				if (string.IsNullOrEmpty(node.TargetUrl))
					writer.Write(HttpUtility.HtmlEncode(node.Text));
				else
					writer.Write("<a href=\"{0}\" target=\"{1}\">{2}</a>", HttpUtility.HtmlAttributeEncode(node.TargetUrl),
						HttpUtility.HtmlAttributeEncode(node.TargetFrame ?? ""), HttpUtility.HtmlEncode(node.Text));
				Write(writer, node.Nodes);
				writer.Write("</li>");
			}
			writer.Write("</ul>");
		}
	}
}
