using System;
using System.Web.UI;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.WEB.Common
{
	/// <summary>
	/// 页面基类: a page of the HR site. It answers only a signed-in user (else "登录过期"), and, when it belongs to a
	/// module (ModuleId), only one whom a widget of that module let in. It gives the page the user's session, its COM
	/// login, a database session and the data dictionary's views.
	/// </summary>
	public class BasePage : Page
	{
		/// <summary>The module (widget GUID) the page belongs to; "" for none.</summary>
		protected virtual string ModuleId
		{
			get { return ""; }
		}

		public UserSession UserSession
		{
			get { return WebSession.GetUserSession(Context.Session); }
		}

		public U8Login.clsLogin U8Login
		{
			get { return UserSession.CsLogin ?? UserSession.GetU8Login(); }
		}

		/// <summary>A new database session on the account database; the caller opens and closes it.</summary>
		public IDbSession DbSession
		{
			get { return DbSessionFactory.CreateDbSession(UserSession.ConnectionString); }
		}

		protected override void OnInit(EventArgs e)
		{
			if (WebSession.IsExpired(Session))
			{
				Response.Write(WebSession.Expired);
				Response.End();
			}
			if (ModuleId != "" && !WebSession.IsModuleOpen(Session, ModuleId))
			{
				Response.Write("您没有权限使用该功能!");
				Response.End();
			}
			base.OnInit(e);
		}

		/// <summary>Throws when the year is closed (年结): nothing may be changed then.</summary>
		public void CheckJZ()
		{
			WebSession.CheckJZ(UserSession);
		}

		public EntityView GetEntityView(string table)
		{
			IDbSession session = DbSession;
			try
			{
				session.Open();
				return new HREntityManager(session).GetEntityView(table);
			}
			finally
			{
				session.Close();
			}
		}

		/// <summary>Opens the url in a new window of this size.</summary>
		public void OpenWindow(string url, int width, int height)
		{
			Utility.ExecScript(string.Format("window.open('{0}','','width={1},height={2},resizable=yes,scrollbars=yes');", url.Replace("'", "\\'"), width, height));
		}

		/// <summary>Closes the page's window.</summary>
		public void Close()
		{
			Utility.ExecScript("window.close();");
		}
	}
}
