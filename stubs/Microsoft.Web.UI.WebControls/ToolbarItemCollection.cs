// Stand-in for the IE Web Controls ToolbarItemCollection: the items of a Toolbar, by position.
using System.Collections;

namespace Microsoft.Web.UI.WebControls
{
	public partial class ToolbarItemCollection : CollectionBase
	{
		public ToolbarItem this[int index]
		{
			get { return (ToolbarItem)List[index]; }
		}

		public void Add(ToolbarItem item)
		{
			List.Add(item);
		}
	}
}
