// Stand-in for the Infragistics shared web layer (Infragistics.WebUI.Shared): how the stand-in controls write a
// clickable item, a link that runs a script or posts the page back, or plain text when the item is disabled.
using System.Web;
using System.Web.UI;

namespace Infragistics.WebUI.Shared
{
	public static partial class ClientLink
	{
		public static void Write(HtmlTextWriter writer, string id, string text, string href, bool enabled)
		{
			if (!enabled)
			{
				writer.Write("<span id=\"{0}\" disabled=\"disabled\">{1}</span> ", id, HttpUtility.HtmlEncode(text));
				return;
			}
			writer.Write("<a id=\"{0}\" href=\"{1}\">{2}</a> ", id, HttpUtility.HtmlAttributeEncode(href), HttpUtility.HtmlEncode(text));
		}
	}
}
