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
			// Looks up a single caliber group by its code.
			return ToEntity<SELSARO.U8.Budget.BO.CtrlRulesCaliberGroup_Master>(Find("cCode", cCode));
		}

		public void Update(SELSARO.U8.Budget.BO.CtrlRulesCaliberGroup_MasterCollection objCtrlRulesCaliberGroup_MasterCollection)
		{
			Save(objCtrlRulesCaliberGroup_MasterCollection);
		}

		public CtrlRulesCaliberGroup_MasterCollection GetCtrlRulesCaliberGroup_Masters()
		{
			// Reads all caliber groups, ordered by cCode.
			return ToCollection<CtrlRulesCaliberGroup_MasterCollection>(Query("select * from BG_CtrlRulesCaliberGroup_Master order by cCode"));
		}

		/// <summary>
		/// 删去口径组(及其明细)
		/// </summary>
		public void Delete(string code)
		{
			// Deletes the group's detail rows first and then its master row, both inside one
			// InTransaction block.
			InTransaction(delegate
			{
				Execute("delete from BG_CtrlRulesCaliberGroup_Detail where cCode=@p0", code);
				Execute("delete from BG_CtrlRulesCaliberGroup_Master where cCode=@p0", code);
			});
		}
	}
}
