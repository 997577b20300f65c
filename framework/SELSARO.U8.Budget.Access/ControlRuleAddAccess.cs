// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	/// <summary>
	/// Writes a control rule with its details, per-account subject mappings and controlled objects
	/// in one transaction. It also rebuilds the rule's actual figures from form fact data.
	/// </summary>
	public class ControlRuleAddAccess : AccessBase
	{
		public ControlRuleAddAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		/// <summary>
		/// 控制规则在 BG_CtrlRulesMaster 中，每个项目、指标组一条；其控制明细在 BG_CtrlRulesDetail(cID 为规则编码)
		/// </summary>
		protected override string TableName
		{
			get { return "BG_CtrlRulesMaster"; }
		}
	
		/// <summary>
		/// 控制明细中最小的周期(0 月、1 季、2 年)，没有明细时为空
		/// </summary>
		public string GetSmallerPeriod(SELSARO.U8.Budget.BO.CtrlRulesDetailCollection ctrlRulesDetailCollection)
		{
			string smaller = "";
			// The smallest period is kept as text and compared numerically. For example, detail
			// periods 2, 0 and 1 give "0".
			foreach (CtrlRulesDetail detail in ctrlRulesDetailCollection.Values)
			{
				if (smaller == "" || detail.Period < Convert.ToInt32(smaller))
					smaller = detail.Period.ToString();
			}
			return smaller;
		}

		/// <summary>
		/// 项目、指标组(cTargetCode 为指标组编码)的控制规则连同其控制明细，没有时为 null
		/// </summary>
		public SELSARO.U8.Budget.BO.CtrlRulePara GetCtrlRulePara(string cItemCode, string cTargetCode)
		{
			// One rule is expected per item and target group. Its details are then loaded by rule
			// ID in iSequenceNum order.
			CtrlRulePara rule = ToEntity<SELSARO.U8.Budget.BO.CtrlRulePara>(Find("cItemCode", cItemCode, "cTargetGroup", cTargetCode));
			if (rule != null)
				rule.CtrlRulesDetail = ToCollection<CtrlRulesDetailCollection>(Query("select * from BG_CtrlRulesDetail where cID=@p0 order by iSequenceNum", rule.ID));
			return rule;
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
			// Exists yields a bool, and lowercasing its text gives "true" or "false".
			return Exists("select count(*) from BG_CtrlRulesMaster where cItemCode=@p0 and cTargetGroup=@p1", itemCode, targetGroup).ToString().ToLower();
		}

		private const string StampChanged = "erro该条控制规则已被他人修改或删除，请刷新后重试！";

		/// <summary>
		/// 控制规则(新规则取新编码；已有的规则时间戳须未变)连同其控制明细、各账套的科目对应与受控对象写入，记下新时间戳：
		/// "true"，否则为时间戳冲突的提示。p3 无调用者给 true，不另作区分
		/// </summary>
		public string Update(SELSARO.U8.Budget.BO.CtrlRulePara objCtrlRulePara, SELSARO.U8.Budget.BO.SubjectContradistinguishPacketCollection objSubjectContradistinguishPacketCollection, SELSARO.U8.Budget.BO.CtrlRule_CtrlObjectDetailCollection objCtrlRule_CtrlObjectDetailCollection, bool p3)
		{
			CtrlRulePara rule = objCtrlRulePara;
			// The stamp is checked only for rules that already carry one. A rule that was deleted
			// by someone else also fails the check.
			if (Str(rule.Stamp) != "" && Count("cItemCode", rule.ItemCode, "cTargetGroup", rule.TargetGroup, "cStamp", rule.Stamp) == 0)
				return StampChanged;
			// A new rule gets a fresh GUID, while an existing rule keeps its ID.
			if (Str(rule.ID) == "")
				rule.ID = Guid.NewGuid().ToString();
			// The new stamp is set before writing, so the stored row and the caller's object share
			// it for the next stamp check.
			rule.Stamp = NewStamp();
			// Child rows receive the rule ID before the transaction, so all linked rows carry the
			// same ID.
			foreach (CtrlRulesDetail detail in ((IDictionary)rule.CtrlRulesDetail).Values)
				detail.ID = rule.ID;
			foreach (CtrlRule_CtrlObjectDetail ctrlObject in ((IDictionary)objCtrlRule_CtrlObjectDetailCollection).Values)
				ctrlObject.CtrlRuleId = rule.ID;
			InTransaction(delegate
			{
				// The master row is replaced by deleting and inserting, keyed by item and target
				// group.
				Remove("cItemCode", rule.ItemCode, "cTargetGroup", rule.TargetGroup);
				Execute("insert into BG_CtrlRulesMaster (cID, cCtrlRuleName, cItemCode, cTargetGroup, iAverageFunction, cCaliberKey1, cCaliberKey2, cCaliberKey3,"
					+ " cDesignCaliberKey1, cDesignCaliberKey2, cDesignCaliberKey3, bStartCtrl, cStamp) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
					rule.ID, rule.CtrlRuleName, rule.ItemCode, rule.TargetGroup, rule.AverageFunction, rule.CaliberKey1, rule.CaliberKey2, rule.CaliberKey3,
					rule.DesignCaliberKey1, rule.DesignCaliberKey2, rule.DesignCaliberKey3, rule.StartCtrl, rule.Stamp);
				SaveInto("BG_CtrlRulesDetail", rule.CtrlRulesDetail, "cID", rule.ID);
				foreach (SubjectContradistinguishPacket packet in ((IDictionary)objSubjectContradistinguishPacketCollection).Values)
					SaveInto("BG_SubjectContradistinguish_Master", packet.SubjectContradistinguishCollection, "cAccountID", packet.AccountID, "cItemCode", rule.ItemCode, "cTargetGroup", rule.TargetGroup);
				SaveInto("BG_CtrlRule_CtrlObjectDetail", objCtrlRule_CtrlObjectDetailCollection, "cCtrlRuleId", rule.ID);
			});
			return "true";
		}

		/// <summary>
		/// 控制规则(项目、指标组)的实际数按预算表的执行数(BG_FormFactDatas)重记到 BG_CtrlFactDatas，周期记为规则明细中最小的周期；
		/// p2 无调用者给 true，不另作区分
		/// </summary>
		public void SaveCtrlFactDatas(SELSARO.U8.Budget.BO.CtrlRulesMaster ctrlMaster, string strSmallPeriod, bool p2)
		{
			InTransaction(delegate
			{
				// Old figures are deleted first, so running this again does not duplicate rows.
				Execute("delete from BG_CtrlFactDatas where cItemCode=@p0 and cTargetGroup=@p1", ctrlMaster.ItemCode, ctrlMaster.TargetGroup);
				// Copies every form fact row whose target code ends with the group code. Each row
				// gets a new cRowID and the same cPeriod taken from strSmallPeriod.
				Execute("insert into BG_CtrlFactDatas (cRowID, cItemCode, cTargetGroup, cTargetCode, cCaliberKey1, cCaliberCode1, cCaliberKey2, cCaliberCode2, cCaliberKey3, cCaliberCode3, cPeriod, " + Periods("")
					+ ") select newid(), cItemCode, @p1, cTargetCode, cCaliberKey1, cCaliberCode1, cCaliberKey2, cCaliberCode2, cCaliberKey3, cCaliberCode3, @p2, " + Periods("")
					+ " from BG_FormFactDatas where cItemCode=@p0 and right(cTargetCode, 3)=@p1", ctrlMaster.ItemCode, ctrlMaster.TargetGroup, strSmallPeriod);
			});
		}

		/// <summary>
		/// 十二个期间列，可带表别名前缀
		/// </summary>
		internal static string Periods(string alias)
		{
			// For example, Periods("f.") gives "f.fPeriod1, f.fPeriod2, …, f.fPeriod12". The same
			// list on both sides of the insert keeps the columns aligned.
			string[] columns = new string[12];
			for (int i = 1; i <= 12; i++)
				columns[i - 1] = alias + "fPeriod" + i;
			return string.Join(", ", columns);
		}
	}
}
