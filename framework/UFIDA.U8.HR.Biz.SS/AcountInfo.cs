using System.Data;

namespace UFIDA.U8.HR.Biz.SS
{
	/// <summary>
	/// 账套信息: the accounting periods of the account's year (UFSystem ua_period).
	/// </summary>
	public class AcountInfo : EntityBiz
	{
		/// <summary>The period numbers (months 1 to 12).</summary>
		public DataTable GetAccPeriod()
		{
			return Query("SELECT iId FROM UFSystem..ua_period WHERE cAcc_Id = @p0 AND iYear = @p1 ORDER BY iId", UserSession.Account, UserSession.Year);
		}
	}
}
