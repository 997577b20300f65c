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
	/// Counts, fetches, lists, deletes and saves workflow authorization rows keyed by cAuthid, each
	/// through the access-base helper that takes column and value pairs.
	/// </summary>
	public class WF_AuthAccess : AccessBase
	{
		public WF_AuthAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool Contains(string authid)
		{
			// Any positive count of rows with this cAuthid means the id is already in use.
			return Count("cAuthid", authid) > 0;
		}

		public SELSARO.U8.Budget.BO.WF_Auth GetWF_Auth(string authid)
		{
			return ToEntity<SELSARO.U8.Budget.BO.WF_Auth>(Find("cAuthid", authid));
		}

		public SELSARO.U8.Budget.BO.WF_AuthCollection GetWF_Auths()
		{
			return ToCollection<SELSARO.U8.Budget.BO.WF_AuthCollection>(Find());
		}

		public void Delete(string authid)
		{
			Remove("cAuthid", authid);
		}

		public void Update(SELSARO.U8.Budget.BO.WF_AuthCollection objs)
		{
			Save(objs);
		}
	}
}
