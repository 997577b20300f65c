/*
 * Plugs goal data distribution into the data-exchange framework under the id GoalDataDown, with a
 * localized name and a plain Condition. Export and Import each build a new MakingServiceRules from
 * the login data alone, without the constructor's transaction, and pass it the whole DataExchange,
 * using the group goal import when receiving.
 */
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
using SELSARO.U8.Budget.SystemFramework.Resources;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 目标数据下发
	/// </summary>
	public class GoalDataDownExchange:RulesBase,IDataExchange
    {
        public GoalDataDownExchange(LoginData objLogin, TransactionWrapper tran)
            : base(objLogin, tran)
        { }

		#region IDataExchange 成员

		public string GetId()
		{
			return "GoalDataDown";
		}

		public string GetName()
		{
			return BudgetResMgr.GetResString("Group.AimDown");
		}

		public DataExchange Export(DataExchange objDataExchange)
		{
            MakingServiceRules objMkService = new MakingServiceRules(this.GetLoginData());
            return objMkService.GoalDataDown(objDataExchange);
		}

		public Condition GetCondition()
		{
			return new Condition() ;
		}

		public void Import(DataExchange objDataExchange)
		{
            MakingServiceRules objMkService = new MakingServiceRules(this.GetLoginData());
            objMkService.GroupGoalDataImport(objDataExchange);
		}

		#endregion
	}
}
