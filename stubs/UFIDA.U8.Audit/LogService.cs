// Stand-in for the workflow/audit engine's audit log (UFIDA.U8.Audit.DataAccess): the engine logs into its workflow
// database; here the errors go to the trace listeners, with the database named.
using System;
using System.Diagnostics;
using UFIDA.U8.Audit.BusinessInfo;

namespace UFIDA.U8.Audit.DataAccess
{
	public static partial class LogService
	{
		private static string provider;

		public static void SetProvider(string connectionString)
		{
			provider = connectionString;
		}

		public static void WriteError(string processId, AuditItemInfo auditItem, Exception ex)
		{
			Trace.TraceError("audit of process {0}, voucher {1} ({2}): {3}", processId, auditItem.VoucherId, provider, ex.Message);
		}
	}
}
