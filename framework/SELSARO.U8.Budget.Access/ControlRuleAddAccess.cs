// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class ControlRuleAddAccess : AccessBase
	{
		public ControlRuleAddAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		/// <summary>
		/// 控制明细中最小的周期(0 月、1 季、2 年)，没有明细时为空
		/// </summary>
		public string GetSmallerPeriod(SELSARO.U8.Budget.BO.CtrlRulesDetailCollection ctrlRulesDetailCollection)
		{
			string smaller = "";
			foreach (CtrlRulesDetail detail in ctrlRulesDetailCollection.Values)
			{
				if (smaller == "" || detail.Period < Convert.ToInt32(smaller))
					smaller = detail.Period.ToString();
			}
			return smaller;
		}

		public SELSARO.U8.Budget.BO.CtrlRulePara GetCtrlRulePara(string cItemCode, string cTargetCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.CtrlRulePara>(Find("cItemCode", cItemCode, "cTargetCode", cTargetCode));
		}

		public SELSARO.U8.Budget.BO.CtrlRuleParaCollection GetCtrlRuleParasCollectionForItemTree(string cItemCode, string cTargetGroup)
		{
			return ToCollection<SELSARO.U8.Budget.BO.CtrlRuleParaCollection>(Find("cItemCode", cItemCode, "cTargetGroup", cTargetGroup));
		}

		/// <summary>
		/// 项目的指标组是否已定义了控制规则："true" 或 "false"
		/// </summary>
		public string Contains(string itemCode, string targetGroup)
		{
			return Exists("select count(*) from BG_CtrlRulesMaster where cItemCode=@p0 and cTargetGroup=@p1", itemCode, targetGroup).ToString().ToLower();
		}

		public string Update(SELSARO.U8.Budget.BO.CtrlRulePara objCtrlRulePara, SELSARO.U8.Budget.BO.SubjectContradistinguishPacketCollection objSubjectContradistinguishPacketCollection, SELSARO.U8.Budget.BO.CtrlRule_CtrlObjectDetailCollection objCtrlRule_CtrlObjectDetailCollection, bool p3)
		{
			Save(objCtrlRulePara, "bP3", p3);
			Save(objSubjectContradistinguishPacketCollection, "bP3", p3);
			Save(objCtrlRule_CtrlObjectDetailCollection, "bP3", p3);
			return "";
		}

		public void SaveCtrlFactDatas(SELSARO.U8.Budget.BO.CtrlRulesMaster ctrlMaster, string strSmallPeriod, bool p2)
		{
			Save(ctrlMaster, "cSmallPeriod", strSmallPeriod, "bP2", p2);
		}
	}
}
