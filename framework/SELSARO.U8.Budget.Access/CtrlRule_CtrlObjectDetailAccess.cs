// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class CtrlRule_CtrlObjectDetailAccess : AccessBase
	{
		public CtrlRule_CtrlObjectDetailAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.CtrlRule_CtrlObjectDetailCollection GetCtrlRule_CtrlObjectDetails(string ID)
		{
			return ToCollection<SELSARO.U8.Budget.BO.CtrlRule_CtrlObjectDetailCollection>(Find("cID", ID));
		}

		/// <summary>
		/// 项目树中已在控制账套里受控的其它项目(同指标组的控制规则)：bMark 为 false 时为上级项目中受其它系统(不是 cSysId)控制的，
		/// 为 true 时为上级与下级项目中受 cSysId 系统控制的
		/// </summary>
		public SELSARO.U8.Budget.BO.ItemCollection GetCtrlingGLtemsInTree(string cItemCode, string cTargetGroup, string cAccountID, string cSysId, bool bMark)
		{
			// bMark switches both the cSysId test (= or <>) and the tree direction. @p0 like
			// i.cItemCode+'%' finds items whose code is a prefix of cItemCode, and with bMark the
			// added i.cItemCode like @p0+'%' also finds items that extend it. For example, with
			// cItemCode '0102' and bMark false, '01' matches but '010201' does not.
			// i.cItemCode<>@p0 always leaves out the item itself.
			return ToCollection<SELSARO.U8.Budget.BO.ItemCollection>(Query("select distinct i.* from BG_Item i inner join BG_CtrlRulesMaster m on m.cItemCode=i.cItemCode"
				+ " inner join BG_CtrlRule_CtrlObjectDetail d on d.cCtrlRuleId=m.cID"
				+ " where m.cTargetGroup=@p1 and d.cCtrlAccountId=@p2 and d.cSysId" + (bMark ? "=" : "<>") + "@p3 and i.cItemCode<>@p0"
				+ " and (@p0 like i.cItemCode + '%'" + (bMark ? " or i.cItemCode like @p0 + '%'" : "") + ") order by i.cItemCode", cItemCode, cTargetGroup, cAccountID, cSysId));
		}

		public void Delete(string cItemCode, string cTargetGroup, string accountID)
		{
			// Removes by item, target group and account, while the two-argument overload below
			// drops the account filter.
			Remove("cItemCode", cItemCode, "cTargetGroup", cTargetGroup, "cAccountID", accountID);
		}

		public void Delete(string cItemCode, string cTargetGroup)
		{
			Remove("cItemCode", cItemCode, "cTargetGroup", cTargetGroup);
		}

		public void Update(SELSARO.U8.Budget.BO.CtrlRule_CtrlObjectDetailCollection objCtrlRule_CtrlObjectDetailCollection, string accountID)
		{
			// Saves the collection, passing cAccountID with accountID to Save.
			Save(objCtrlRule_CtrlObjectDetailCollection, "cAccountID", accountID);
		}

		public void Update(SELSARO.U8.Budget.BO.CtrlRule_CtrlObjectDetailCollection objCtrlRule_CtrlObjectDetailCollection)
		{
			Save(objCtrlRule_CtrlObjectDetailCollection);
		}

		/// <summary>
		/// 控制规则在一个控制账套下的受控对象
		/// </summary>
		public CtrlRule_CtrlObjectDetailCollection GetCtrlRule_CtrlObjectDetails(string accountID, string ctrlRuleID)
		{
			// Filters by control account and rule id, unlike the one-argument
			// GetCtrlRule_CtrlObjectDetails, which matches on cID.
			return ToCollection<CtrlRule_CtrlObjectDetailCollection>(Query("select * from BG_CtrlRule_CtrlObjectDetail where cCtrlAccountId=@p0 and cCtrlRuleId=@p1", accountID, ctrlRuleID));
		}
	}
}
