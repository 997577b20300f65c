// Stand-in for the workflow/audit engine's audit service that hands audit messages to its event broker
// (UFIDA.U8.Audit.BusinessService): no workflow engine runs here, so a message is refused with that message.
using System;
using System.Collections.Generic;
using SelsaRo.U8.Framework.LoginContext;
using UFIDA.U8.Audit.BusinessInfo;
using UFIDA.U8.WorkFlow.WorkList.Common;

namespace UFIDA.U8.Audit.BusinessService
{
	public partial class AuditEnterpriseService : IDisposable
	{
		public bool SubmitAuditMessage(string primBizData, MessageTypeInfo messageType, string auditMessage, AuditItemInfo auditItem, ref string bizData,
			ref string errMsg, CalledContext calledCtx, AuditContext auditCtx, List<PluginInfo> taskPlugins, string action, TaskItem taskItem, string timeStamp)
		{
			throw Utility.NoEngine();
		}

		public void Dispose()
		{
		}
	}
}
