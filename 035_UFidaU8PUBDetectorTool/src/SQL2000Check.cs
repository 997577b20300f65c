namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// SQL Server 2000 的检测。
	/// </summary>
	public class SQL2000Check : SqlServerCheck
	{
		public SQL2000Check() : base("SQL Server 2000", @"SOFTWARE\Microsoft\MSSQLServer\MSSQLServer\CurrentVersion")
		{
		}
	}
}
