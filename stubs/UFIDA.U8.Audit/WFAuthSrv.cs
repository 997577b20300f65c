// Stand-in for the workflow/audit engine's submit-right check (UFIDA.U8.Audit.BusinessService): no workflow engine
// runs here, so the check fails with that message.
using UFIDA.U8.Audit.BusinessInfo;

namespace UFIDA.U8.Audit.BusinessService
{
	public partial class WFAuthSrv
	{
		public WFAuthSrv(AuditContext auditCtx)
		{
		}

		public bool CheckSubmitAuth(string instanceId, ref string retInfo)
		{
			throw Utility.NoEngine();
		}
	}
}
