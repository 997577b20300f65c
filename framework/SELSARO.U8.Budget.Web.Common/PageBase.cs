// The base page of the budget web application (class of SELSARO.U8.Budget.Web.Common, missing from the
// repo; written from the pages that derive from it). A page works for the signed-in user: the login of the
// session, or, on the first request, the login data that the portal posts in the field "LoginData" (the
// XML of LoginData.GetXml: SubID, AccountID, YearID, UserID, Password, OpDate, Server, Serial, DataSource),
// signed in to the sub-system through LoginData and kept in the session.
using System;
using System.IO;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Web.Common
{
	public class PageBase : Page
	{
		/// <summary>
		/// 会话中登录信息的键
		/// </summary>
		public const string LoginSession = "BM_LoginData";

		/// <summary>
		/// 打印样式(页面上的隐藏域)
		/// </summary>
		protected HtmlInputHidden printStyle;

		public LoginData GetLoginData()
		{
			return GetLoginData(this);
		}

		/// <summary>
		/// 会话的登录；会话还没有登录时用请求中的登录数据登录子系统
		/// </summary>
		internal static LoginData GetLoginData(Page page)
		{
			LoginData login = page.Session[LoginSession] as LoginData;
			if (login != null)
				return login;
			string xml = page.Request.Form["LoginData"];
			if (string.IsNullOrEmpty(xml))
				throw new AppException("System.NoLogin");
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			XmlElement root = doc.DocumentElement;
			login = new LoginData();
			login.WebClient = page.Request.UserHostAddress;
			if (!login.Login(Text(root, "SubID"), Text(root, "AccountID"), Text(root, "YearID"), Text(root, "UserID"), Text(root, "Password"),
				Text(root, "OpDate"), Text(root, "Server"), Text(root, "Serial"), Text(root, "DataSource")))
				throw new AppException(login.ShareString, 0);
			page.Session[LoginSession] = login;
			return login;
		}

		private static string Text(XmlElement root, string name)
		{
			XmlNode node = root.SelectSingleNode(name);
			return node == null ? "" : node.InnerText;
		}

		/// <summary>
		/// 打印样式文件(PrintStyle 目录下)的内容
		/// </summary>
		protected string GetPrintStyle(string fileName)
		{
			return File.ReadAllText(Server.MapPath("~/PrintStyle/" + Path.GetFileName(fileName)));
		}

		/// <summary>
		/// 打印的表头信息(操作员与操作日期)交给页面脚本
		/// </summary>
		protected void SetPrintInfo()
		{
			LoginData login = GetLoginData();
			ClientScript.RegisterHiddenField("printInfo", login.UserName + "'" + login.OpDate);
		}
	}
}
