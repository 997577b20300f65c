// Stand-in for the portal sign-in service (members the budget system calls): the session token and
// the workstation of a sign-in; no portal runs here, so no data source list and no sub-system tasks.
using System;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.Framework.Login.UI
{
	public partial class clsLogin
	{
		private string sessionToken;

		public string WorkStationName { get; set; }

		/// <summary>The token of the signed-in session; null before sign-in.</summary>
		public string userToken
		{
			get
			{
				if (sessionToken == null && GetLoginInfo() != null)
				{
					sessionToken = Guid.NewGuid().ToString();
					KeepSession(sessionToken, GetLoginInfo());
				}
				return sessionToken;
			}
		}

		/// <summary>The session of a token: this sign-in's, the process's signed-in user (Cryptography), or
		/// another sign-in's of this process; null for a token none handed out.</summary>
		public UserData GetLoginInfo(string token)
		{
			if (token != null && token == sessionToken)
				return GetLoginInfo();
			return token != null && token == Cryptography.m_userToken ? Cryptography.LoginInfo : FindSession(token);
		}

		/// <summary>The task of a sub-system sign-in: none, as sub-system sign-in is refused.</summary>
		public string GetTaskID(string subId)
		{
			return "";
		}

		public bool SubLogout(string subId)
		{
			return true;
		}

		/// <summary>The data sources an application server offers: none, as no portal runs here.</summary>
		public string GetDataSource(string appServer)
		{
			return "";
		}
	}
}
