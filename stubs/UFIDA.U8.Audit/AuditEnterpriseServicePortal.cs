// Stand-in for the workflow/audit engine's remoting portal (UFIDA.U8.Audit.BusinessService, served as
// AuditServicePortal.rem): no workflow engine runs here, so an audit message is refused with that message.
using System;
using SelsaRo.U8.Framework.LoginContext;
using UFIDA.U8.Audit.BusinessInfo;

namespace UFIDA.U8.Audit.BusinessService
{
	public partial class AuditEnterpriseServicePortal : MarshalByRefObject
	{
		public bool SubmitAuditMessage(string primBizData, AuditItemInfo auditItem, ref string bizData, ref string errMsg, CalledContext calledCtx, bool isBatch, string timeStamp)
		{
			throw Utility.NoEngine();
		}
	}
}
