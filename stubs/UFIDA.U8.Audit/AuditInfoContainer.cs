// Stand-in for the workflow/audit engine's audit container (UFIDA.U8.Audit.BusinessInfo): one voucher's task, message
// and keys on their way to the engine, and what came back.
using System.Collections.Generic;

namespace UFIDA.U8.Audit.BusinessInfo
{
	public partial class AuditInfoContainer
	{
		public AuditItemInfo AuditItem;
		public string AuditMessage;
		public MessageTypeInfo MessageType;
		public List<PluginInfo> TaskPlugins;
		public string KeySet;
		public VoucherInfo AuditVoucherInfo;
		public string TimeStamp;
		public string BusinessData;
		public string ErrorMessage;
		public bool ExecuteResult;
	}
}
