using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.SessionState;
using SelsaRo.U8.Framework.LoginContext;
using U8Portal.Security;
using UFIDA.U8.HR.Framework.Biz;

namespace UFIDA.U8.HR.WEB.Common
{
	/// <summary>
	/// What the HR pages keep in the web session: the portal's sign-in ("LoginInfo"), the HR user session made from it
	/// once ("UserSession"), and the modules the portal's widgets opened to the user ("Module").
	/// </summary>
	public static class WebSession
	{
		public const string Expired = "登录过期，请重新登录!";

		public static bool IsExpired(HttpSessionState session)
		{
			return session["LoginInfo"] == null;
		}

		/// <summary>
		/// The HR user session: the one kept, else one made from the portal's sign-in (its token taken as the COM login
		/// takes it; an operator with no employee code is looked up in the account database) and kept.
		/// </summary>
		public static UserSession GetUserSession(HttpSessionState session)
		{
			UserSession user = session["UserSession"] as UserSession;
			if (user != null)
				return user;
			PortalLoginInfo info = session["LoginInfo"] as PortalLoginInfo;
			if (info == null || info.Login == null)
				throw new Exception(Expired);
			CalledContext context = new CalledContext();
			context.token = info.Login.userToken;
			user = UserSession.GetUserSession(context);
			user.BsLogin = info.Login;
			user.ConnectionString = info.UFDataConnString;
			session["UserSession"] = user;
			return user;
		}

		public static bool IsModuleOpen(HttpSessionState session, string moduleId)
		{
			StringCollection modules = session["Module"] as StringCollection;
			return modules != null && modules.Contains(moduleId);
		}

		/// <summary>A widget that let the user in opens its module to the pages.</summary>
		public static void OpenModule(HttpSessionState session, string moduleId)
		{
			StringCollection modules = session["Module"] as StringCollection;
			if (modules == null)
			{
				modules = new StringCollection();
				session["Module"] = modules;
			}
			if (!modules.Contains(moduleId))
				modules.Add(moduleId);
		}

		public static void CheckJZ(UserSession user)
		{
			Product product = new Product();
			product.UserSession = user;
			if (product.IsJZ())
				throw new BizException("已经年结，不允许进行该项操作。");
		}
	}
}
