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
	/// Control accounts, found, deleted and saved through the AccessBase helpers, filtered only by
	/// cAccountid.
	/// </summary>
	public class CtrlAccountAccess : AccessBase
	{
		public CtrlAccountAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool Contains(string accountid)
		{
			// An account is present when Count finds at least one row with that id.
			return Count("cAccountid", accountid) > 0;
		}

		public SELSARO.U8.Budget.BO.CtrlAccount GetCtrlAccount(string accountid)
		{
			return ToEntity<SELSARO.U8.Budget.BO.CtrlAccount>(Find("cAccountid", accountid));
		}

		public SELSARO.U8.Budget.BO.CtrlAccountCollection GetCtrlAccounts()
		{
			return ToCollection<SELSARO.U8.Budget.BO.CtrlAccountCollection>(Find());
		}

		public void Delete(string accountid)
		{
			Remove("cAccountid", accountid);
		}

		/// <summary>
		/// Row matching and replacement are left to Save in AccessBase.
		/// </summary>
		public void Update(SELSARO.U8.Budget.BO.CtrlAccountCollection objs)
		{
			Save(objs);
		}
	}
}
