/*
 * Runs a full budget calculation in a fixed order: Init loads the given BudgetData, CalcTarget(0)
 * computes from column 0, and GetBudgetData returns the calculated data.
 */
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using static SELSARO.U8.Budget.BO.BGEnum;
using SELSARO.U8.Budget.BO.MakingData;



namespace SELSARO.U8.Budget.Rules.Calc
{
    public class TargetCalculator:Calculator
    {
        public TargetCalculator(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
		{
		}

        /// <summary>
        /// 预算计算
        /// </summary>
        /// <param name="data">预算数据</param>
        /// <returns></returns>
        public BudgetData Calc(BudgetData data)
        {
            Init(data);
            //从0列开始计算
            CalcTarget(0);
            return GetBudgetData();
        }

    }
}
