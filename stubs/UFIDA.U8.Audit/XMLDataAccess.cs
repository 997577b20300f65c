// Stand-in for the workflow/audit engine's data access base class (UFIDA.U8.Audit.DataAccess), which the workflow
// bridge (082) extends with its own queries.
namespace UFIDA.U8.Audit.DataAccess
{
	public partial class XMLDataAccess
	{
	}
}
