namespace UFIDA.U8.HR.Framework
{
	/// <summary>
	/// 数据检查与转换。The type tests and conversions are those of the wage model's DataChecker;
	/// this one adds what the framework's callers build SQL and URLs with.
	/// </summary>
	public partial class DataChecker : UFIDA.U8.HR.WA.Model.DataChecker
	{
		/// <summary>
		/// The value as a quoted SQL string literal, single quotes doubled: 12 gives '12', O'Neil gives 'O''Neil'.
		/// </summary>
		public static string QuotedStr(object val)
		{
			return "'" + ToStr(val).Replace("'", "''") + "'";
		}

		/// <summary>
		/// A quoted LIKE pattern that finds the value anywhere in the column: ab gives '%ab%'.
		/// </summary>
		public static string LikeStr(string val)
		{
			return QuotedStr("%" + val + "%");
		}

		/// <summary>
		/// The application path with no trailing slash, so that "/x/y.js" can be appended: "/" gives "", "/ess/" gives "/ess".
		/// </summary>
		public static string ToApplicationPath(string path)
		{
			return ToStr(path).TrimEnd('/');
		}
	}
}
