/*
 * Plugs budget data distribution into the data-exchange framework under the id BudgetDataDown,
 * with a localized name and a plain Condition. Export and Import each build a new
 * MakingServiceRules from the login data alone, without the constructor's transaction. They pass
 * it the whole DataExchange, using the group data import on the receiving side.
 */
using SELSARO.U8.Budget.SystemFramework.DataExchange;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Resources;
namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 预算数据下发
    /// </summary>
    public class BudgetDataDownExchange : RulesBase, IDataExchange
    {
        #region IDataExchange 成员
        public BudgetDataDownExchange(LoginData objLogin, TransactionWrapper tran)
            : base(objLogin, tran)
        { }
		
		public string GetId()
		{
			return "BudgetDataDown";
		}

		public string GetName()
		{
			return BudgetResMgr.GetResString("Group.BudgetDataDown");
		}

		public DataExchange Export(DataExchange objDataExchange)
		{
            MakingServiceRules objMkService = new MakingServiceRules(this.GetLoginData());
			return objMkService.BudgetDataDown(objDataExchange);
		}

		public Condition GetCondition()
		{
			return new Condition();
		}

		public void Import(DataExchange objDataExchange)
		{
            MakingServiceRules objMkService = new MakingServiceRules(this.GetLoginData());
            objMkService.GroupBudgetDataImport(objDataExchange);
		}

		#endregion
	}
}
