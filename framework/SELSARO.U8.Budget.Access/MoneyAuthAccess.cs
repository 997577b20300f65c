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
	/// Keeps money authorization rows through the base Find, Save and Remove, deleting by cAuthId.
	/// </summary>
	public class MoneyAuthAccess : AccessBase
	{
		public MoneyAuthAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public string ShareString { get; set; }

		public bool DeleteMoneyAuthData(string sAuthId)
		{
			// Like the update, this returns true whenever the base call does not throw.
			Remove("cAuthId", sAuthId);
			return true;
		}

		public bool UpdateMoneyAuthData(SELSARO.U8.Budget.BO.MoneyAuthData data)
		{
			Save(data);
			return true;
		}

		public SELSARO.U8.Budget.BO.MoneyAuthData GetMoneyAuthData()
		{
			return ToDataSet<SELSARO.U8.Budget.BO.MoneyAuthData>(Find());
		}
	}
}
