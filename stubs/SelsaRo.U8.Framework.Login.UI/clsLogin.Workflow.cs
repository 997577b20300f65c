// Stand-in for the portal sign-in service (members the workflow bridge and the audit engine use): the sessions
// handed out in this process, found again by their token, and the workflow auditor acting in a session.
using System.Collections.Generic;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.Framework.Login.UI
{
	public partial class clsLogin
	{
		private static readonly Dictionary<string, UserData> sessions = new Dictionary<string, UserData>();

		/// <summary>The workflow auditor of the signed-in session.</summary>
		public _AuditorContext Auditor
		{
			get { return userData.Auditor; }
			set { userData.Auditor = value; }
		}

		private static void KeepSession(string token, UserData user)
		{
			lock (sessions)
				sessions[token] = user;
		}

		private static UserData FindSession(string token)
		{
			UserData user;
			lock (sessions)
				return token != null && sessions.TryGetValue(token, out user) ? user : null;
		}
	}
}
