/*
 * Plugs the reporting of budget data up to the parent into the data-exchange framework under the
 * id BudgetDataUp, with a localized name and a plain Condition. Export and Import each build a new
 * MakingServiceRules from the login data alone, without the transaction given to the constructor,
 * and pass it the whole DataExchange.
 */
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
using SELSARO.U8.Budget.SystemFramework.Resources;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 预算数据上报
	/// </summary>
	public class BudgetDataUpExchange:RulesBase,IDataExchange
    {
        public BudgetDataUpExchange(LoginData objLogin, TransactionWrapper tran)
            : base(objLogin, tran)
        { }

		#region IDataExchange 成员

		public string GetId()
		{
			return "BudgetDataUp";
		}

		public string GetName()
		{
			return BudgetResMgr.GetResString("Group.BudgetDataUp");
		}

		public DataExchange Export(DataExchange objDataExchange)
		{
            MakingServiceRules objMkService = new MakingServiceRules(this.GetLoginData());
            return objMkService.BudgetDataUp(objDataExchange);
		}

		public Condition GetCondition()
		{
			return new Condition();
		}

		public void Import(DataExchange objDataExchange)
		{
            MakingServiceRules objMkService = new MakingServiceRules(this.GetLoginData());
            objMkService.BudgetDataImport(objDataExchange);
		}

		#endregion
	}
}
