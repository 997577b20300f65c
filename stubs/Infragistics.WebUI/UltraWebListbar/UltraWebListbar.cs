// Stand-in for the Infragistics UltraWebListbar web control: a bar of groups of links, here the controls and markup
// declared inside it, written as they are.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.UltraWebListbar
{
	[ParseChildren(false), PersistChildren(true)]
	public partial class UltraWebListbar : WebControl
	{
	}
}
