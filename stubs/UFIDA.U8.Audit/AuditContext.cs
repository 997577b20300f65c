// Stand-in for the workflow/audit engine's context and audit-item records (UFIDA.U8.Audit.BusinessInfo).
using System;

namespace UFIDA.U8.Audit.BusinessInfo
{
	public partial class AuditContext
	{
		public string AccountId;
		public int Year;
	}

	public partial class AuditItemInfo
	{
		public DateTime OperationDate;
		public string TaskName;
		public string OperatorName;
		public int Action;
		public string Opinion;
	}
}
