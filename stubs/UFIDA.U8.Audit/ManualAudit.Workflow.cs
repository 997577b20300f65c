// Stand-in for the workflow/audit engine's business service (UFIDA.U8.Audit.BusinessService), the member the
// workflow bridge (082) calls: no workflow engine runs here, so it fails with that message.
namespace UFIDA.U8.Audit.BusinessService
{
	public partial class ManualAudit
	{
		public string GetEmployeeNameById(string employeeId)
		{
			throw Utility.NoEngine();
		}
	}
}
