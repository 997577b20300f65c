// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class AuthRelationAccess : AccessBase
	{
		public AuthRelationAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool DelAuthRelation(string authRelID)
		{
			Remove("cAuthRelID", authRelID);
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
			Execute("update r set iOrder = n.iNewOrder from " + TableName + " r inner join (select cID, row_number() over (order by iOrder) - 1 iNewOrder from " + TableName + ") n on r.cID = n.cID");
		}

		public void UpdateAuthRelation(System.Collections.ArrayList relAuths)
		{
			Save(relAuths);
		}

		public void UpdateOrders(System.Collections.Hashtable updateHt)
		{
			Save(updateHt);
		}
	}
}
