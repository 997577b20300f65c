// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class CtrlRulesMasterAccess : AccessBase
	{
		public CtrlRulesMasterAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public object GetCtrlRulesMasterForCheckSame(string ItemCode, string TargetGroup)
		{
			// Returns First of the rows found for the item and target group, as an untyped object.
			return First(Find("cItemCode", ItemCode, "cTargetGroup", TargetGroup));
		}

		public SELSARO.U8.Budget.BO.CtrlRulesMaster GetCtrlRulesMaster(string cItemCode, string cTargetCode)
		{
			// The parameter named cTargetCode is matched against the cTargetGroup column.
			return ToEntity<SELSARO.U8.Budget.BO.CtrlRulesMaster>(Find("cItemCode", cItemCode, "cTargetGroup", cTargetCode));
		}

		public SELSARO.U8.Budget.BO.CtrlRulesMaster GetCtrlRulesMasterByName(string CtrlRuleName)
		{
			return ToEntity<SELSARO.U8.Budget.BO.CtrlRulesMaster>(Find("cCtrlRuleName", CtrlRuleName));
		}

		public SELSARO.U8.Budget.BO.CtrlRulesMasterCollection GetCtrlRulesMaster(string cItemCode)
		{
			// This overload filters by item only, so it returns every rule of the item across all
			// target groups.
			return ToCollection<SELSARO.U8.Budget.BO.CtrlRulesMasterCollection>(Find("cItemCode", cItemCode));
		}

		public SELSARO.U8.Budget.BO.CtrlRulesMasterCollection GetCtrlRulesMasters()
		{
			// Find with no filter reads all rules.
			return ToCollection<SELSARO.U8.Budget.BO.CtrlRulesMasterCollection>(Find());
		}

		/// <summary>
		/// 明细用到口径组的控制规则
		/// </summary>
		public CtrlRulesMasterCollection GetCtrlRulesMasterByCtrlCaliberGroupCode(string caliberGroupCode)
		{
			// This join goes through d.cCtrlRuleID, and distinct keeps one master when several of
			// its details use the group.
			return ToCollection<CtrlRulesMasterCollection>(Query("select distinct m.* from BG_CtrlRulesMaster m inner join BG_CtrlRulesDetail d on m.cID=d.cCtrlRuleID"
				+ " where d.cCtrlCaliberGroupCode=@p0", caliberGroupCode));
		}
	}
}
