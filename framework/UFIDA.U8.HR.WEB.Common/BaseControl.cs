using System.Web.UI;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.DbAccess;

namespace UFIDA.U8.HR.WEB.Common
{
	/// <summary>
	/// 控件基类: a user control of the HR site, with the signed-in user's session and COM login.
	/// </summary>
	public class BaseControl : UserControl
	{
		public UserSession UserSession
		{
			get { return WebSession.GetUserSession(Session); }
		}

		public U8Login.clsLogin U8Login
		{
			get { return UserSession.CsLogin ?? UserSession.GetU8Login(); }
		}

		public IDbSession DbSession
		{
			get { return DbSessionFactory.CreateDbSession(UserSession.ConnectionString); }
		}

		/// <summary>Throws when the year is closed (年结).</summary>
		public void CheckJZ()
		{
			WebSession.CheckJZ(UserSession);
		}
	}
}
