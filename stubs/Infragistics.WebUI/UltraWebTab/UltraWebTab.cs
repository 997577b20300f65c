// Stand-in for the Infragistics UltraWebTab web control: tabs (declared in the markup) whose pages show in one frame.
// Clicking a tab shows its page in the frame and posts back no data; a tab with no page posts back and raises
// TabClick. The first tab's page is shown at first.
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.UltraWebTab
{
	[ParseChildren(true), PersistChildren(false)]
	public partial class UltraWebTab : WebControl, IPostBackEventHandler
	{
		public event TabClickEventHandler TabClick;

		private readonly TabCollection tabs = new TabCollection();

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public TabCollection Tabs
		{
			get { return tabs; }
		}

		public void RaisePostBackEvent(string eventArgument)
		{
			int index;
			if (int.TryParse(eventArgument, out index) && index >= 0 && index < tabs.Count && TabClick != null)
				TabClick(this, new WebTabEvent(tabs[index]));
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			string frame = ClientID + "_frame";
			string first = null;
			for (int i = 0; i < tabs.Count; i++)
			{
				Tab tab = tabs[i];
				string href = string.IsNullOrEmpty(tab.TargetUrl)
					? "javascript:" + Page.ClientScript.GetPostBackEventReference(this, i.ToString())
					: ResolveUrl(tab.TargetUrl);
				if (first == null && !string.IsNullOrEmpty(tab.TargetUrl))
					first = href;
				writer.Write("<a href=\"{0}\" target=\"{1}\">{2}</a> ", HttpUtility.HtmlAttributeEncode(href), frame, HttpUtility.HtmlEncode(tab.Text));
			}
			writer.Write("<br /><iframe name=\"{0}\" id=\"{0}\" src=\"{1}\" width=\"100%\" height=\"500\" frameborder=\"0\"></iframe>",
				frame, HttpUtility.HtmlAttributeEncode(first ?? "about:blank"));
		}
	}
}
