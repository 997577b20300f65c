// The base user control of the budget web application (class of SELSARO.U8.Budget.Web.Common, missing from
// the repo; written from the controls that derive from it): the signed-in user of the page's session.
using System.Web.UI;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Web.Common
{
	public class UserControlBase : UserControl
	{
		public LoginData GetLoginData()
		{
			return PageBase.GetLoginData(Page);
		}
	}
}
