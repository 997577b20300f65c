// Stand-in for the workflow/audit engine's log (UFIDA.U8.Audit.BusinessService): errors go to the trace listeners.
using System.Diagnostics;

namespace UFIDA.U8.Audit.BusinessService
{
	public static partial class LogHelper
	{
		public static void LogError(string message)
		{
			Trace.TraceError(message);
		}
	}
}
