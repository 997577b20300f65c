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
	/// Reads control rules. Deletion and start/stop use the cStamp column as an optimistic
	/// concurrency check and return status strings instead of throwing.
	/// </summary>
	public class ControlRuleAccess : AccessBase
	{
		public ControlRuleAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		/// <summary>
		/// 控制规则在 BG_CtrlRulesMaster 中，每个项目、指标组一条
		/// </summary>
		protected override string TableName
		{
			// Points Find, Count and Remove in AccessBase at the master table.
			get { return "BG_CtrlRulesMaster"; }
		}

		public SELSARO.U8.Budget.BO.CtrlRuleCollection GetAllCtrlRule()
		{
			return ToCollection<SELSARO.U8.Budget.BO.CtrlRuleCollection>(Find());
		}

		/// <summary>
		/// 删去时间戳未变的控制规则："true"，否则为时间戳冲突的提示
		/// </summary>
		public string DelCtrlRule(string cItemcode, string cTargetGroup, string tStamp, bool p3)
		{
			// With cStamp in the filter, a row matches only when no one has changed it since it
			// was read. Zero deleted rows gives the conflict message, and p3 is not read.
			return Remove("cItemCode", cItemcode, "cTargetGroup", cTargetGroup, "cStamp", tStamp) > 0 ? "true" : StampChanged;
		}

		private const string StampChanged = "erro该条控制规则已被他人修改或删除，请刷新后重试！";

		/// <summary>
		/// 控制规则是否已启动："true" 或 "false"
		/// </summary>
		public string IsCtrlRuleStart(string cItemcode, string cTargetGroup)
		{
			// Compares bStartCtrl with true, and lowercases the bool text to give "true" or
			// "false".
			return (Count("cItemCode", cItemcode, "cTargetGroup", cTargetGroup, "bStartCtrl", true) > 0).ToString().ToLower();
		}

		/// <summary>
		/// 启动(bStart 为 "true")或停用时间戳未变的控制规则："true"，否则为时间戳冲突的提示
		/// </summary>
		public string SetCtrlRuleStart(string cItemcode, string cTargetGroup, string bStart, string tStamp)
		{
			// Any bStart other than exactly "true" stops the rule. cStamp is not renewed here, so
			// a stamp read earlier still matches afterwards.
			return Execute("update BG_CtrlRulesMaster set bStartCtrl=@p2 where cItemCode=@p0 and cTargetGroup=@p1 and cStamp=@p3",
				cItemcode, cTargetGroup, bStart == "true", tStamp) > 0 ? "true" : StampChanged;
		}
	}
}
