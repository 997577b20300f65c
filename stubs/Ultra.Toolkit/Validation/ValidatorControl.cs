// Stand-in for the Ultra.Toolkit ValidatorControl: a page-level validation holder; the pages only
// declare it, so it renders nothing of its own.
using System.Web.UI.WebControls;

namespace Ultra.Toolkit.Validation
{
	public partial class ValidatorControl : WebControl
	{
	}
}
