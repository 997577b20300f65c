// Stand-in for the U8Login COM class clsLoginClass: the members the HR parts read. ConstructLogin takes the
// session of the portal sign-in in this process that handed out the token (SelsaRo.U8.Framework.Login.UI.clsLogin,
// found by name as the COM object finds the portal). TaskExec is the licence seat: no licence server
// runs here, so it always refuses.
using System;
using System.Reflection;

namespace U8Login
{
	public partial class clsLoginClass
	{
		private string ufDbName = "";
		private string accId = "";
		private string year = "";
		private string userName = "";
		private string userPassword = "";
		private string employeeId = "";
		private string serverName = "";
		private string shareString = "";

		public string UfDbName { get { return ufDbName; } }
		public string cAcc_Id { get { return accId; } }
		public string cIYear { get { return year; } }
		public short iMonth { get { return (short)CurDate.Month; } }
		public string cUserName { get { return userName; } }
		public string cUserPassWord { get { return userPassword; } }
		public string cEmployeeId { get { return employeeId; } }
		public string dbServerName { get { return serverName; } }
		public clsAuditor cAuditor { get { return new clsAuditorClass(cUserId); } }
		public string ShareString { get { return shareString; } }

		public bool ConstructLogin(string userToken)
		{
			Type signIn = Type.GetType("SelsaRo.U8.Framework.Login.UI.clsLogin, SelsaRo.U8.Framework.Login.UI");
			object session = signIn == null ? null : signIn.GetMethod("GetLoginInfo", new[] { typeof(string) }).Invoke(Activator.CreateInstance(signIn), new object[] { userToken });
			if (session == null)
			{
				shareString = "登录令牌无效。";
				return false;
			}
			ufDbName = Value(session, "ConnString");
			accId = Value(session, "AccID");
			year = Value(session, "iYear");
			cUserId = Value(session, "UserId");
			userName = Value(session, "UserName");
			userPassword = Value(session, "Password");
			employeeId = Value(session, "EmployeeId");
			serverName = Value(session, "AppServer");
			CurDate = Convert.ToDateTime(Value(session, "operDate"));
			if (Value(session, "LanguageID") != "")
				LanguageRegion = Value(session, "LanguageID");
			return true;
		}

		public bool TaskExec(string taskId, int flag, short year)
		{
			shareString = "功能[" + taskId + "]的许可被拒绝：没有许可服务器。";
			return false;
		}

		public void ClearError()
		{
			shareString = "";
		}

		private static string Value(object session, string field)
		{
			return Convert.ToString(session.GetType().GetField(field).GetValue(session));
		}
	}
}
