// Stand-in for the workflow engine's data-access settings (UFIDA.U8.Workflow.Engine.DataAccess): the SqlClient form
// of a sign-in's OLE DB connection string.
namespace UFIDA.U8.Workflow.Engine.DataAccess
{
	public static partial class DACConfigure
	{
		public static string GetSQLConnctionStr(string connectionString)
		{
			return UFIDA.U8.Audit.BusinessService.Utility.BuildSqlConnectionString(connectionString);
		}
	}
}
