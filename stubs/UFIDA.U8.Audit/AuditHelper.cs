// Stand-in for the workflow/audit engine's audit helper (UFIDA.U8.Audit.BusinessService): no workflow engine runs
// here, so an audit fails with that message.
using SelsaRo.U8.Framework.LoginContext;
using UFIDA.U8.Audit.BusinessInfo;

namespace UFIDA.U8.Audit.BusinessService
{
	public partial class AuditHelper
	{
		public bool Audit(string keySet, AuditItemInfo auditItem, ref string bizData, CalledContext calledCtx, ref string errMsg, bool isBatch, string timeStamp)
		{
			throw Utility.NoEngine();
		}
	}
}
