// Stand-in for the IE Web Controls ToolbarSeparator: the gap between two groups of toolbar buttons.
using System.Web.UI;

namespace Microsoft.Web.UI.WebControls
{
	public partial class ToolbarSeparator : ToolbarItem
	{
		internal override void Render(HtmlTextWriter writer)
		{
			writer.Write(" | ");
		}
	}
}
