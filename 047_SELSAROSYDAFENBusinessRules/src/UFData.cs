/*
 * Answers whether an account year is closed by delegating to UFDataAccess, disposing the access
 * object after each call.
 */
using SELSARO.SYDAFEN.DataAccess;

namespace SELSARO.SYDAFEN.BusinessRules
{
	public class UFData:RuleBase
	{
		public UFData(string AccConnStr):base(AccConnStr)
		{
		}

		#region 判断年度
		public bool IsClosedYearAccount(string strAccID,string strAccYear)		
		{
			using(UFDataAccess uf=new UFDataAccess(GetAccConnStr()))
			{
				return uf.IsClosedYearAccount(strAccID,strAccYear);
			}
		}
		#endregion

	}
}
