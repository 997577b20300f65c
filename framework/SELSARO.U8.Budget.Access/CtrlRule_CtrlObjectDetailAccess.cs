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

		public SELSARO.U8.Budget.BO.ItemCollection GetCtrlingGLtemsInTree(string cItemCode, string cTargetGroup, string cAccountID, string cSysId, bool bMark)
		{
			return ToCollection<SELSARO.U8.Budget.BO.ItemCollection>(Find("cItemCode", cItemCode, "cTargetGroup", cTargetGroup, "cAccountID", cAccountID, "cSysId", cSysId, "bMark", bMark));
		}

		public void Delete(string cItemCode, string cTargetGroup, string accountID)
		{
			Remove("cItemCode", cItemCode, "cTargetGroup", cTargetGroup, "cAccountID", accountID);
		}

		public void Delete(string cItemCode, string cTargetGroup)
		{
			Remove("cItemCode", cItemCode, "cTargetGroup", cTargetGroup);
		}

		public void Update(SELSARO.U8.Budget.BO.CtrlRule_CtrlObjectDetailCollection objCtrlRule_CtrlObjectDetailCollection, string accountID)
		{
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
			return ToCollection<CtrlRule_CtrlObjectDetailCollection>(Query("select * from BG_CtrlRule_CtrlObjectDetail where cCtrlAccountId=@p0 and cCtrlRuleId=@p1", accountID, ctrlRuleID));
		}
	}
}
