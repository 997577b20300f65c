// Stand-in for the portal's login of a part's site: the portal's sign-in (LoginObject), the COM login object built
// from it (InteropLoginObject, a U8Login.clsLogin) and the signed-in user's data.
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.Framework.LoginContext;

namespace UFIDA.U8.Portal.Framework.Applications
{
	public partial interface ILogin
	{
		clsLogin LoginObject { get; }
		object InteropLoginObject { get; }
		UserData LoginUserData { get; }
	}
}
