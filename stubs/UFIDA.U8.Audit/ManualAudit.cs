// Stand-in for the workflow/audit engine's business service (UFIDA.U8.Audit.BusinessService): no
// workflow engine runs here, so no audit context can be built (BuildContext gives null, as when the
// engine is unreachable) and the audit calls fail with that message.
using System;
using System.Collections.Generic;
using SelsaRo.U8.Framework.LoginContext;
using UFIDA.U8.Audit.BusinessInfo;

namespace UFIDA.U8.Audit.BusinessService
{
	public static partial class Utility
	{
		public static AuditContext BuildContext(CalledContext context)
		{
			return null;
		}
	}

	public partial class ManualAudit
	{
		private readonly AuditContext context;

		public ManualAudit(AuditContext context)
		{
			this.context = context;
		}

		public List<AuditItemInfo> GetAuditedItemsByVoucher(string voucherId, string voucherType)
		{
			throw new InvalidOperationException(UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy.NoEngine);
		}

		public bool UnAudit(string voucherId, string voucherCode, string voucherType, string accountId, string year)
		{
			throw new InvalidOperationException(UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy.NoEngine);
		}
	}
}
