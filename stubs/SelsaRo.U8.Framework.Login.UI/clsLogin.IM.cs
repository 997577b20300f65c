// Stand-in for the portal sign-in service: clsLogin is the class behind the COM interface _clsLogin.
namespace SelsaRo.U8.Framework.Login.UI
{
	public partial class clsLogin : _clsLogin
	{
	}
}
