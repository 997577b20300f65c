namespace SELSARO.SYDAFEN.BusinessFacade
{
	/// <summary>
	/// Summary description for UFDataSystem.
	///     aim : 1.判断年度账的关账状态。
	/// </summary>
	public class UFDataSystem : SystemBase
	{
        /// <summary>
        /// UFDataSystem构造函数
        /// </summary>
        public UFDataSystem(string AccConnStr) : base(AccConnStr)
        {
        }

		/// <summary>
		/// 判断指定的年度账是否为关帐状态
		/// </summary>
		/// <param name="strAccID">账套ID</param>
		/// <param name="strAccYear">年度账</param>
		/// <returns>如果为关账状态返回true，否则返回false</returns>
		public bool IsClosedYearAccount(string strAccID, string strAccYear)
		{
			// strAccYear picks the yearly account inside the account set named by strAccID. The
			// result is true only when that year is closed.
			SELSARO.SYDAFEN.BusinessRules.UFData objUFData = new SELSARO.SYDAFEN.BusinessRules.UFData(GetAccConnStr());
			return objUFData.IsClosedYearAccount(strAccID, strAccYear);
		}
	}
}
