// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class CtrlRulesCaliberGroup_MasterAccess : AccessBase
	{
		public CtrlRulesCaliberGroup_MasterAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.CtrlRulesCaliberGroup_Master GetCtrlRulesCaliberGroup_Master(string cCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.CtrlRulesCaliberGroup_Master>(Find("cCode", cCode));
		}

		public void Update(SELSARO.U8.Budget.BO.CtrlRulesCaliberGroup_MasterCollection objCtrlRulesCaliberGroup_MasterCollection)
		{
			Save(objCtrlRulesCaliberGroup_MasterCollection);
		}
	}
}
