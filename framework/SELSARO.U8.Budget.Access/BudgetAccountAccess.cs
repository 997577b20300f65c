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
	/// Control-free account records: lookups, deletion and saving all go through the AccessBase
	/// helpers, filtered only by the cAccountid column, so no SQL is written here.
	/// </summary>
	public class BudgetAccountAccess : AccessBase
	{
		public BudgetAccountAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool Contains(string accountid)
		{
			// An account is present when Count finds at least one row with that id.
			return Count("cAccountid", accountid) > 0;
		}

		public SELSARO.U8.Budget.BO.BudgetAccount GetBudgetAccount(string accountid)
		{
			return ToEntity<SELSARO.U8.Budget.BO.BudgetAccount>(Find("cAccountid", accountid));
		}

		public SELSARO.U8.Budget.BO.BudgetAccountCollection GetBudgetAccounts()
		{
			return ToCollection<SELSARO.U8.Budget.BO.BudgetAccountCollection>(Find());
		}

		public void Delete(string accountid)
		{
			Remove("cAccountid", accountid);
		}

		/// <summary>
		/// The whole collection goes to Save, so how rows are matched, replaced or added is decided
		/// in AccessBase.
		/// </summary>
		public void Update(SELSARO.U8.Budget.BO.BudgetAccountCollection objs)
		{
			Save(objs);
		}
	}
}
