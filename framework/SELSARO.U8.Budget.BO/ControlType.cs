// Kinds of control a permission query is made for (type of SELSARO.U8.Budget.BO, missing from part 096;
// written from its callers in the fact-data facade, which pass it as short to the permission access).
namespace SELSARO.U8.Budget.BO
{
	public enum ControlType
	{
		/// <summary>预算控制</summary>
		BudgetControl = 0,
		/// <summary>执行数分析控制</summary>
		FactAnalyticControl = 1
	}
}
