/*
 * Reads the attendance periods of the session's year: their months as numbers, and through one
 * shared lookup a month's begin or end date, failing with a BizException when that month has no
 * period.
 */
using System.Data;
using UFIDA.U8.HR.Framework;

namespace UFIDA.U8.HR.Biz.SS
{
	/// <summary>
	/// 考勤信息: the attendance periods (hr_tm_Period) of the session's year.
	/// </summary>
	public class TmInfo : EntityBiz
	{
		/// <summary>The months of the year's periods (1 to 12).</summary>
		public DataTable GetTMPeriod()
		{
			return Query("SELECT CAST(cMonth AS int) AS cMonth FROM hr_tm_Period WHERE cYear = @p0 ORDER BY CAST(cMonth AS int)", UserSession.Year);
		}

		public string BeginDate(string month)
		{
			return PeriodDate("dBeginDate", month);
		}

		public string EndDate(string month)
		{
			return PeriodDate("dEndDate", month);
		}

		private string PeriodDate(string column, string month)
		{
			// Both sides are cast to int, so a month stored as "03" matches a requested "3"; the
			// column name is joined into the SQL text, so only dBeginDate and dEndDate reach it.
			DataTable dt = Query("SELECT " + column + " FROM hr_tm_Period WHERE cYear = @p0 AND CAST(cMonth AS int) = @p1", UserSession.Year, DataChecker.ToInt(month));
			if (dt.Rows.Count == 0)
				throw new UFIDA.U8.HR.Framework.Biz.BizException(string.Format("{0}年{1}月没有考勤期间。", UserSession.Year, month));
			return DataChecker.ToDate(dt.Rows[0][0]);
		}
	}
}
