// Stand-in for the web portal (host of the HR self-service site), served as Portal.aspx (web.config httpHandlers). It
// signs in through the portal sign-in stand-in for sub-system SS with the site's settings (appSettings LoginServer,
// LoginUser, LoginPassword, LoginAccount, LoginDate), hands the sign-in to the site in Session["LoginInfo"] (a new
// web session's state starts there: cached user session and module grants are dropped), then shows the widgets as the
// portal's desktop does: every user control in Portalet/ under the folder the "PortaletFolder" setting names, or the
// one the query's "let" names (e.g. Portal.aspx?let=TR_M_let).
using System;
using System.Configuration;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using SelsaRo.U8.Framework.Login.UI;
using U8Portal.Security;

namespace U8Portal.Framework
{
	public partial class PortalPage : Page, IRequiresSessionState
	{
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			Controls.Add(new LiteralControl("<html><head><title>Portal</title></head><body>"));
			clsLogin login = new clsLogin();
			if (!login.login("SS"))
			{
				Controls.Add(new LiteralControl(HttpUtility.HtmlEncode(login.ErrDescript) + "</body></html>"));
				return;
			}
			PortalLoginInfo info = new PortalLoginInfo();
			info.UserID = login.GetLoginInfo().UserId;
			info.UserName = login.GetLoginInfo().UserName;
			info.AccID = login.GetLoginInfo().AccID;
			info.Year = login.GetLoginInfo().iYear;
			info.LoginDate = login.GetLoginInfo().operDate;
			info.UFDataConnString = login.GetLoginInfo().ConnString.Replace("Provider=SQLOLEDB;", "");
			info.Login = login;
			Session.Remove("UserSession");
			Session.Remove("Module");
			Session["LoginInfo"] = info;

			HtmlForm form = new HtmlForm();
			form.ID = "portal";
			Controls.Add(form);
			string folder = ConfigurationManager.AppSettings["PortaletFolder"] ?? "~/";
			string let = Request.QueryString["let"];
			foreach (string file in Directory.GetFiles(MapPath(folder), "*.ascx"))
			{
				string name = Path.GetFileNameWithoutExtension(file);
				if (!string.IsNullOrEmpty(let) && !string.Equals(let, name, StringComparison.OrdinalIgnoreCase))
					continue;
				form.Controls.Add(new LiteralControl("<div class=\"portlet\" id=\"" + name + "\"><h3>" + name + "</h3>"));
				form.Controls.Add(LoadControl(VirtualPathUtility.Combine(VirtualPathUtility.AppendTrailingSlash(folder), name + ".ascx")));
				form.Controls.Add(new LiteralControl("</div>"));
			}
			Controls.Add(new LiteralControl("</body></html>"));
		}
	}
}
