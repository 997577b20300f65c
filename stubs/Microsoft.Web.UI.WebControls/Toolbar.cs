// Stand-in for the IE Web Controls Toolbar: a row of toolbar items, rendered as a row of buttons that
// run the client script of their click handlers.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Microsoft.Web.UI.WebControls
{
	[ParseChildren(true, "Items")]
	public partial class Toolbar : WebControl
	{
		private readonly ToolbarItemCollection items = new ToolbarItemCollection();

		[PersistenceMode(PersistenceMode.InnerDefaultProperty)]
		public ToolbarItemCollection Items
		{
			get { return items; }
		}

		protected override HtmlTextWriterTag TagKey
		{
			get { return HtmlTextWriterTag.Div; }
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			foreach (ToolbarItem item in items)
				item.Render(writer);
		}
	}
}
