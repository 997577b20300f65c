// In-house library missing from the program: the namespace System.Data.SqlClient.SqlBase that DBEnginSys's MainForm
// imports. No code of the program calls a member of it, so it holds only the type that makes the namespace exist.
namespace System.Data.SqlClient.SqlBase
{
	public static class SqlBase
	{
	}
}
