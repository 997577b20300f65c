// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class CtrlRulesCaliberGroup_DetailAccess : AccessBase
	{
		public CtrlRulesCaliberGroup_DetailAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		/// <summary>
		/// Returns the detail rows of the caliber group with this cCode.
		/// </summary>
		public SELSARO.U8.Budget.BO.CtrlRulesCaliberGroup_DetailCollection GetCtrlRulesCaliberGroup_Detail(string cCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.CtrlRulesCaliberGroup_DetailCollection>(Find("cCode", cCode));
		}

		/// <summary>
		/// Removes detail rows by cCode only. The Delete on CtrlRulesCaliberGroup_MasterAccess
		/// clears both the details and the master.
		/// </summary>
		public void Delete(string Code)
		{
			Remove("cCode", Code);
		}

		/// <summary>
		/// Writes the collection through the base class's Save.
		/// </summary>
		public void Update(SELSARO.U8.Budget.BO.CtrlRulesCaliberGroup_DetailCollection objCtrlRulesCaliberGroup_DetailCollection)
		{
			Save(objCtrlRulesCaliberGroup_DetailCollection);
		}
	}
}
