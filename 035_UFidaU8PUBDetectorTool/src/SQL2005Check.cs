/*
 * Describes SQL Server 2005 to SqlServerCheck by its display name and registry version key.
 */
namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// SQL Server 2005 的检测。
	/// </summary>
	public class SQL2005Check : SqlServerCheck
	{
		public SQL2005Check() : base("SQL Server 2005", @"SOFTWARE\Microsoft\Microsoft SQL Server\MSSQL.1\MSSQLServer\CurrentVersion")
		{
		}
	}
}
