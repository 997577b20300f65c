// Members of the budget making rules (part 098, SELSARO.U8.Budget.Rules) that the regulate rules call
// and the part does not hold; written from that caller and compiled into the part.
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.Common.Data;

namespace SELSARO.U8.Budget.Rules
{
	public partial class MakingRules
	{
		/// <summary>
		/// 只凭账套连接串建立(没有登录上下文)
		/// </summary>
		public MakingRules(string accountSqlConnectionString)
			: base(accountSqlConnectionString)
		{
		}

		/// <summary>
		/// 调整单所需的预算数：按各行的版本、项目、指标与口径填入已存的十二期数
		/// </summary>
		public void RegulateNeedfulData(ref BudgetData data)
		{
			using (MakingAccess access = new MakingAccess(AccountSqlConnectionString))
			{
				access.FillPeriodValues(data.Tables[0]);
			}
		}
	}
}
