// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class CtrlRulesDetailAccess : AccessBase
	{
		public CtrlRulesDetailAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.CtrlRulesDetailCollection GetCtrlRulesDetails(string ID)
		{
			// Returns the detail rows of one control rule, matched on cID. CtrlFactDatasAccess
			// reads their smallest iPeriod through the same cID link to BG_CtrlRulesMaster.
			return ToCollection<SELSARO.U8.Budget.BO.CtrlRulesDetailCollection>(Find("cID", ID));
		}
	}
}
