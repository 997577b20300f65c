// Stand-in for the IE Web Controls ToolbarItem: one item of a Toolbar.
using System.Web.UI;

namespace Microsoft.Web.UI.WebControls
{
	public abstract partial class ToolbarItem
	{
		public string ID { get; set; }
		public string Text { get; set; }
		public string ImageUrl { get; set; }
		public string ToolTip { get; set; }
		public bool Enabled { get; set; } = true;

		internal abstract void Render(HtmlTextWriter writer);
	}
}
