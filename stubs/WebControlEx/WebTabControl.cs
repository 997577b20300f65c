// Stand-in for the WebControlEx tab strip control (third-party web control): its tabs, rendered as a row
// of tab links that carry each tab's node id, data and name for the page's client script.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WebControlEx
{
    public partial class WebTabControl : WebControl
    {
        private readonly TabCollection items = new TabCollection();

        public TabCollection Items
        {
            get { return items; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            foreach (Tab tab in items)
            {
                writer.AddAttribute("nodeid", tab.NodeID ?? "");
                writer.AddAttribute("nodedata", tab.NodeData ?? "");
                writer.AddAttribute("nodename", tab.NodeName ?? "");
                writer.RenderBeginTag(HtmlTextWriterTag.Span);
                writer.WriteEncodedText(tab.Text ?? "");
                writer.RenderEndTag();
            }
        }
    }
}
