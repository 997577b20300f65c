// Stand-in for the workflow/audit engine's service proxy (UFIDA.U8.Audit.ServiceProxy): no workflow
// engine runs here, so no flow is enabled for any bill type and the calls that need the engine fail
// with that message.
using SelsaRo.U8.Framework.LoginContext;

namespace UFIDA.U8.Audit.ServiceProxy
{
	public partial class AuditServiceProxy
	{
		internal const string NoEngine = "no workflow engine on this machine";

		public bool IsFlowEnabled(string productId, string operationCode, CalledContext context, ref string message)
		{
			message = NoEngine;
			return false;
		}

		public bool SubmitApplicationMessage(string productId, string operationCode, string voucherId, CalledContext context, ref bool enableFlow, ref string failMessage)
		{
			enableFlow = false;
			failMessage = NoEngine;
			return false;
		}

		public bool IsFlowSubmit(string productId, string operationCode, string voucherId, string voucherType, string voucherCode, CalledContext context)
		{
			return false;
		}

		public bool RevokeAudition(string productId, string operationCode, string voucherId, string voucherType, string voucherCode, ref string warningMessage, CalledContext context, ref string failMessage)
		{
			failMessage = NoEngine;
			return false;
		}
	}
}
