// Stand-in for the workflow/audit engine's audit context (UFIDA.U8.Audit.BusinessInfo), the members the workflow
// bridge (082) reads: the signed-in session's servers and databases (account and workflow) and the acting employee.
namespace UFIDA.U8.Audit.BusinessInfo
{
	public partial class AuditContext
	{
		public string AppServer;
		public string AccConnectionString;
		public string WFConnectionString;
		public string EmployeeId;
		public string EmployeeName;
		public string TaskId;
	}
}
