// Stand-in for the workflow/audit engine's audit service (UFIDA.U8.Audit.BusinessService): the task plug-ins are run
// by the engine, and no workflow engine runs here, so that fails with that message.
using System.Collections.Generic;
using SelsaRo.U8.Framework.LoginContext;
using UFIDA.U8.Audit.BusinessInfo;

namespace UFIDA.U8.Audit.BusinessService
{
	public partial class AuditService
	{
		public AuditService(AuditContext auditCtx)
		{
		}

		public void ExecuteTaskPlugins(List<PluginInfo> plugins, ref string keySet, string action, ref string result, ref string bizData,
			CalledContext calledCtx, string methodName, ref string errMsg)
		{
			throw Utility.NoEngine();
		}
	}
}
