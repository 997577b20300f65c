/*
 * Plugs the reporting of budget execution data up to the parent into the data-exchange framework
 * under the id FactDataUp, with a localized name and a plain Condition. Export and Import each
 * build a new MakingServiceRules from the login data alone, without the constructor's transaction,
 * and pass it the whole DataExchange.
 */
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
using SELSARO.U8.Budget.SystemFramework.Resources;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 预算执行数据上报
	/// </summary>
	public class FactDataUpExchange:RulesBase,IDataExchange
    {
        public FactDataUpExchange(LoginData objLogin, TransactionWrapper tran)
            : base(objLogin, tran)
        { }

		#region IDataExchange 成员

		public string GetId()
		{
			return "FactDataUp";
		}

		public string GetName()
		{
			return BudgetResMgr.GetResString("Group.ExecDataUp");
		}

		public DataExchange Export(DataExchange objDataExchange)
		{
            MakingServiceRules objMkService = new MakingServiceRules(this.GetLoginData());
            return objMkService.ExecBudgetDataUp(objDataExchange);
		}
        
		public Condition GetCondition()
		{
			return new Condition() ;
		}

		public void Import(DataExchange objDataExchange)
		{
            MakingServiceRules objMkService = new MakingServiceRules(this.GetLoginData());
            objMkService.ExecBudgetDataImport(objDataExchange);
		}

		#endregion
	}
}
