/*
 * Plugs the sending down of budget approval information into the data-exchange framework under the
 * id AuditMsgDown, with a localized name and a plain Condition. Export and Import each build a new
 * MakingServiceRules from the login data alone, so the transaction given to the constructor is not
 * passed on, and hand it the whole DataExchange.
 */
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
using SELSARO.U8.Budget.SystemFramework.Resources;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 预算审批情况下发
    /// description:下发某预算版本下面所有单据审批信息
	/// </summary>
	public class BudgetDataAuditingExchange :RulesBase,IDataExchange
    {
        public BudgetDataAuditingExchange(LoginData objLogin, TransactionWrapper tran)
            : base(objLogin, tran)
        { }
		#region IDataExchange 成员

		public string GetId()
		{
			return "AuditMsgDown";
		}

		public string GetName()
		{
			return BudgetResMgr.GetResString("Group.BudgetAuditingDown");
		}

		public DataExchange Export(DataExchange objDataExchange)
		{

			string strVersionCode = objDataExchange.Condition.VersionCode;
			string strOrganCode = objDataExchange.Condition.DestinationOrgCode;
            MakingServiceRules objMkService = new MakingServiceRules(this.GetLoginData());
            return objMkService.BudgetAuditingDown(objDataExchange);
		}

		public Condition GetCondition()
		{
			return new Condition();
		}

		public void Import(DataExchange objDataExchange)
		{
            MakingServiceRules objMkService = new MakingServiceRules(this.GetLoginData());
            objMkService.BudgetAuditingImport(objDataExchange);
		}

		#endregion
	}
}
