// Stand-in for the Infragistics WebPanel web control: a titled panel around the controls declared inside it.
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.Misc
{
	[ParseChildren(false), PersistChildren(true)]
	public partial class WebPanel : WebControl
	{
		public string JavaScriptFileName { get; set; }
		public string ImageDirectory { get; set; }

		/// <summary>The caption written above the panel's contents.</summary>
		public string Text { get; set; }

		protected override void RenderContents(HtmlTextWriter writer)
		{
			if (!string.IsNullOrEmpty(Text))
				writer.Write("<div><b>{0}</b></div>", HttpUtility.HtmlEncode(Text));
			base.RenderContents(writer);
		}
	}
}
