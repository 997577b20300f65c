// Member of the rules' base class (part 098, SELSARO.U8.Budget.Rules) that the older rules call and the
// part does not hold; written from those callers and compiled into the part.
using SELSARO.U8.Budget.Common;

namespace SELSARO.U8.Budget.Rules
{
	public partial class RulesBase
	{
		/// <summary>
		/// 预算公共资源(SELSARO.U8.Budget.Common 的 ResBudget)中编号的提示
		/// </summary>
		protected string GetResString(string id)
		{
			return ResourcesConfig.BudgetRes().BudgetResMgr.GetString(id);
		}
	}
}
