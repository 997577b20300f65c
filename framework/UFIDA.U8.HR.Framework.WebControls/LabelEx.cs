using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace UFIDA.U8.HR.Framework.WebControls
{
	/// <summary>
	/// A label that can be a link (UrlType Url) or run its Url as a script when pressed (UrlType MouseDown).
	/// </summary>
	public class LabelEx : Label
	{
		public string Url
		{
			get { return DataChecker.ToStr(ViewState["Url"]); }
			set { ViewState["Url"] = value; }
		}

		public LabelExUrlType UrlType
		{
			get { return ViewState["UrlType"] == null ? LabelExUrlType.None : (LabelExUrlType)ViewState["UrlType"]; }
			set { ViewState["UrlType"] = value; }
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			if (Url == "" || UrlType == LabelExUrlType.None)
			{
				base.RenderContents(writer);
				return;
			}
			string script = Url.StartsWith("javascript:") ? Url.Substring("javascript:".Length) : "window.location.href='" + Url + "'";
			if (UrlType == LabelExUrlType.Url)
				writer.Write("<a href=\"{0}\">", HttpUtility.HtmlAttributeEncode(Url));
			else
				writer.Write("<a href=\"#\" onmousedown=\"{0};return false;\">", HttpUtility.HtmlAttributeEncode(script));
			base.RenderContents(writer);
			writer.Write("</a>");
		}
	}
}
