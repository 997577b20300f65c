// Stand-in for the portal sign-in service (members the HR parts call). login(subId) is the sign-in a
// program asks for: its server, user, password, account and date come from the program's settings
// (appSettings LoginServer, LoginUser, LoginPassword, LoginAccount, LoginDate), and the session becomes
// the process's sign-in (Cryptography). No licence server runs here, so every account counts as a
// trial (demo) account and the trial limits apply.
using System;
using System.Configuration;

namespace SelsaRo.U8.Framework.Login.UI
{
	public partial class clsLogin
	{
		public bool login(string subId)
		{
			string server = ConfigurationManager.AppSettings["LoginServer"];
			if (string.IsNullOrEmpty(server))
			{
				errDescript = "没有设置登录的服务器(LoginServer)。";
				return false;
			}
			string date = ConfigurationManager.AppSettings["LoginDate"];
			if (!login(subId, ConfigurationManager.AppSettings["LoginUser"], ConfigurationManager.AppSettings["LoginPassword"], server,
				string.IsNullOrEmpty(date) ? DateTime.Today.ToString("yyyy-MM-dd") : date, ConfigurationManager.AppSettings["LoginAccount"], ""))
				return false;
			Cryptography.LoginInfo = GetLoginInfo();
			Cryptography.m_userToken = userToken;
			return true;
		}

		/// <summary>Whether the account is a trial account for the sub-system: with no licence server, it is.</summary>
		public bool IsDemoToSubSystem(string token, string subId)
		{
			return true;
		}
	}
}
