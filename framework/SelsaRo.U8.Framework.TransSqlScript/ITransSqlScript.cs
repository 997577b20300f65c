// In-house code missing from the program: the script strategy that DBEnginSys (DBAccess.GetExecSql) applies to each
// batch of a patch script from version 8.70 on.
namespace SelsaRo.U8.Framework
{
	/// <summary>
	/// 解析脚本策略: turns one batch of a patch script into the SQL that is executed.
	/// </summary>
	public interface ITransSqlScript
	{
		/// <param name="scriptPath">脚本目录 (the UFDBTMP folder, ending with a separator)</param>
		/// <param name="sql">the batch as read from the script</param>
		/// <param name="execSql">the SQL to execute</param>
		/// <param name="error">the reason, when false is returned</param>
		bool RetrieveBCP(string scriptPath, ref string sql, ref string execSql, ref string error);
	}
}
