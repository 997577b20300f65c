// Stand-in for the workflow/audit engine's utilities (UFIDA.U8.Audit.BusinessService). BuildContext builds the audit
// context of a called context from the session its token belongs to (null for a token no sign-in handed out, as
// when the engine cannot be reached): the account database of the session and, on the same server, the workflow
// database U8WorkFlow. No workflow engine runs here, so the kind of an audit's flow cannot be told.
using System;
using System.Data.Common;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.Framework.LoginContext;
using UFIDA.U8.Audit.BusinessInfo;

namespace UFIDA.U8.Audit.BusinessService
{
	public static partial class Utility
	{
		private const string WorkflowDatabase = "U8WorkFlow";

		public static AuditContext BuildContext(CalledContext context)
		{
			UserData user = context == null ? null : new clsLogin().GetLoginInfo(context.token);
			if (user == null)
				return null;
			AuditContext audit = new AuditContext();
			audit.AccountId = user.AccID;
			int year;
			int.TryParse(user.iYear, out year);
			audit.Year = year;
			audit.AppServer = user.AppServer;
			audit.EmployeeId = user.EmployeeId;
			audit.EmployeeName = user.UserName;
			audit.AccConnectionString = user.ConnString;
			DbConnectionStringBuilder wf = new DbConnectionStringBuilder();
			wf.ConnectionString = user.ConnString;
			wf["Initial Catalog"] = WorkflowDatabase;
			audit.WFConnectionString = wf.ConnectionString;
			return audit;
		}

		/// <summary>The SqlClient form of an OLE DB connection string (without its Provider).</summary>
		public static string BuildSqlConnectionString(string connectionString)
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = connectionString;
			builder.Remove("Provider");
			return builder.ConnectionString;
		}

		public static bool CheckAuditServiceType(AuditItemInfo auditItem)
		{
			throw NoEngine();
		}

		/// <summary>The failure of a call that needs the workflow engine.</summary>
		internal static InvalidOperationException NoEngine()
		{
			return new InvalidOperationException(UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy.NoEngine);
		}
	}
}
