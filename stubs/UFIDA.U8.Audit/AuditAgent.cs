// Stand-in for the workflow/audit engine's audit agent record (UFIDA.U8.Audit.BusinessInfo): the employee who audits
// for a user, for one business object (voucher type).
namespace UFIDA.U8.Audit.BusinessInfo
{
	public partial class AuditAgent
	{
		public string AgentEmployee_ID;
		public string BizObject_ID;
	}
}
