// Stand-in for the portal sign-in component's session holder (class Cryptography): the client's signed-in user and
// token sit in its static fields, set by the host that signs in and read by the framework and the UI platform.
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.Framework.Login.UI
{
	public partial class Cryptography
	{
		/// <summary>The signed-in user; null until a host signs in.</summary>
		public static UserData LoginInfo;

		/// <summary>The signed-in user's token.</summary>
		public static string m_userToken;
	}
}
