// In-house code missing from the program: the script strategy that DBEnginSys (DBAccess.GetExecSql) applies to each
// batch of a patch script from version 8.70 on.
using System.IO;
using System.Text.RegularExpressions;

namespace SelsaRo.U8.Framework
{
	/// <summary>
	/// A batch may copy data with bcp (bcp table in|out file ...), whose data files ship with the scripts in the
	/// script folder. A data file named without a folder is retrieved there: its name becomes the full path. A bcp "in"
	/// whose file is not in the folder fails with the file named; every other batch is executed as it is.
	/// </summary>
	public class TransSqlScript : ITransSqlScript
	{
		private static readonly Regex bcpFile = new Regex("(\\bbcp\\s+\\S+\\s+(in|out)\\s+)(\"([^\"]+)\"|([^\\s'\"]+))", RegexOptions.IgnoreCase);

		public bool RetrieveBCP(string scriptPath, ref string sql, ref string execSql, ref string error)
		{
			string missing = "";
			execSql = bcpFile.Replace(sql, delegate(Match m)
			{
				string file = m.Groups[4].Success ? m.Groups[4].Value : m.Groups[5].Value;
				if (file.IndexOfAny(new char[] { '\\', '/', ':' }) >= 0)
				{
					return m.Value;
				}
				if (missing == "" && m.Groups[2].Value.ToLower() == "in" && !File.Exists(scriptPath + file))
				{
					missing = scriptPath + file;
				}
				return m.Groups[1].Value + "\"" + scriptPath + file + "\"";
			});
			if (missing != "")
			{
				error = "bcp数据文件不存在:" + missing;
				execSql = "";
				return false;
			}
			return true;
		}
	}
}
