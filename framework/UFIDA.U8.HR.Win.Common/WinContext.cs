using UFIDA.U8.HR.Framework.Biz;

namespace UFIDA.U8.HR.Win.Common
{
	/// <summary>
	/// 窗体上下文: the sign-in the HR windows work under. Instance(login) makes the context of a
	/// new sign-in the current one; the windows read the current one.
	/// </summary>
	public class WinContext
	{
		private static WinContext _current;
		private UserSession _userSession;

		private WinContext(SelsaRo.U8.Framework.Login.UI.clsLogin login)
		{
			_userSession = UserSession.GetUserSession(login);
		}

		public static WinContext Instance(SelsaRo.U8.Framework.Login.UI.clsLogin login)
		{
			_current = new WinContext(login);
			return _current;
		}

		public static WinContext Instance()
		{
			return _current;
		}

		public UserSession UserSession
		{
			get { return _userSession; }
		}

		/// <summary>
		/// The sign-in as the product's COM components take it.
		/// </summary>
		public U8Login.clsLogin U8Login
		{
			get { return _userSession.CsLogin; }
		}
	}
}
