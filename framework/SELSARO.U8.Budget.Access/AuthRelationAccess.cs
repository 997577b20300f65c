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
	/// Authorization relations keyed by cRelAuthID, each with an iOrder that sets its place in the
	/// sequence.
	/// </summary>
	public class AuthRelationAccess : AccessBase
	{
		public AuthRelationAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool DelAuthRelation(string authRelID)
		{
			Remove("cRelAuthID", authRelID);
			// Returns true whatever number of rows Remove deleted, including none.
			return true;
		}

		public SELSARO.U8.Budget.BO.AuthRelation GetAuthRelation(string relAuthID)
		{
			return ToEntity<SELSARO.U8.Budget.BO.AuthRelation>(Find("cRelAuthID", relAuthID));
		}

		public System.Collections.ArrayList GetAuthRelations()
		{
			return Column(Find());
		}

		public System.Collections.Hashtable GetAllAuthKeys()
		{
			return Map(Find());
		}

		public void RegulateOrders()
		{
			// Renumbers iOrder from 0 in the current order, closing gaps: orders 3, 7, 9 become 0,
			// 1, 2; rows with equal iOrder get consecutive numbers in no fixed order.
			Execute("update r set iOrder = n.iNewOrder from " + TableName + " r inner join (select cRelAuthID, row_number() over (order by iOrder) - 1 iNewOrder from " + TableName + ") n on r.cRelAuthID = n.cRelAuthID");
		}

		public void UpdateAuthRelation(System.Collections.ArrayList relAuths)
		{
			Save(relAuths);
		}

		/// <summary>
		/// 各关系(键为 RelAuthID)的新顺序
		/// </summary>
		public void UpdateOrders(System.Collections.Hashtable updateHt)
		{
			InTransaction(delegate
			{
				// Each key is matched exactly as cRelAuthID and each value goes through
				// Convert.ToInt32, so a non-numeric value throws and the remaining updates are not
				// run.
				foreach (DictionaryEntry entry in updateHt)
					Execute("update " + TableName + " set iOrder=@p1 where cRelAuthID=@p0", entry.Key, Convert.ToInt32(entry.Value));
			});
		}
	}
}
