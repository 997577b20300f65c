// Stand-in for the workflow/audit engine's audit record (UFIDA.U8.Audit.BusinessInfo), the members the workflow
// bridge (082) reads and sets: one row of a voucher's audit history (the WFAudit table of the workflow database).
using System;

namespace UFIDA.U8.Audit.BusinessInfo
{
	public partial class AuditItemInfo
	{
		public Guid Id;
		public string TaskId;
		public string VoucherId;
		public string VoucherType;
		public string VoucherCode;
		public string ProcessId;
		public string InstanceId;
		public string ActivatyId;
		public string Attachment;
		public string Signature;
		public string AccountId;
		public int AccountYear;
		public string OperatorId;
		public string OriginalID;
		public string OriginalName;
		public string BizObjectId;
		public string BizEventId;
	}
}
