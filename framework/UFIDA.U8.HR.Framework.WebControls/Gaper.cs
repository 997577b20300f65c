using System.Web.UI;
using System.Web.UI.WebControls;

namespace UFIDA.U8.HR.Framework.WebControls
{
	/// <summary>
	/// A blank gap between blocks of a page, Gap pixels high.
	/// </summary>
	public class Gaper : WebControl
	{
		public int Gap
		{
			get { return ViewState["Gap"] == null ? 5 : (int)ViewState["Gap"]; }
			set { ViewState["Gap"] = value; }
		}

		protected override HtmlTextWriterTag TagKey
		{
			get { return HtmlTextWriterTag.Div; }
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			writer.AddStyleAttribute(HtmlTextWriterStyle.Height, Gap + "px");
			base.AddAttributesToRender(writer);
		}
	}
}
