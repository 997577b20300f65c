// Stand-in for the workflow/audit engine's process-instance lock (UFIDA.U8.Audit.BusinessService): the time stamp of
// a process instance is the engine's, and no workflow engine runs here, so that fails with that message.
using System.Data.SqlClient;

namespace UFIDA.U8.Audit.BusinessService
{
	public static partial class ProcessInstanceLocker
	{
		public static string GetProcessInstanceTimeStamp(SqlConnection conn, SqlTransaction tran, string instanceId)
		{
			throw Utility.NoEngine();
		}
	}
}
