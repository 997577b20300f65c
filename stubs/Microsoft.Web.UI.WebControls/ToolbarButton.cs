// Stand-in for the IE Web Controls ToolbarButton: a toolbar button, rendered as an HTML button.
using System.Web.UI;

namespace Microsoft.Web.UI.WebControls
{
	public partial class ToolbarButton : ToolbarItem
	{
		internal override void Render(HtmlTextWriter writer)
		{
			if (ID != null)
				writer.AddAttribute(HtmlTextWriterAttribute.Id, ID);
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
			if (ToolTip != null)
				writer.AddAttribute(HtmlTextWriterAttribute.Title, ToolTip);
			if (!Enabled)
				writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
			writer.RenderBeginTag(HtmlTextWriterTag.Button);
			writer.WriteEncodedText(Text ?? ID ?? "");
			writer.RenderEndTag();
		}
	}
}
