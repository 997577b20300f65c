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
	/// Counts, fetches, lists, deletes and saves workflow keyword rows keyed by cKey, each by
	/// forwarding that column and the caller's value to the access-base helpers.
	/// </summary>
	public class WF_KeywordAccess : AccessBase
	{
		public WF_KeywordAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool Contains(string key)
		{
			// True when at least one row carries this cKey.
			return Count("cKey", key) > 0;
		}

		public SELSARO.U8.Budget.BO.WF_Keyword GetWF_Keyword(string key)
		{
			return ToEntity<SELSARO.U8.Budget.BO.WF_Keyword>(Find("cKey", key));
		}

		public SELSARO.U8.Budget.BO.WF_KeywordCollection GetWF_Keywords()
		{
			return ToCollection<SELSARO.U8.Budget.BO.WF_KeywordCollection>(Find());
		}

		public void Delete(string key)
		{
			Remove("cKey", key);
		}

		public void Update(SELSARO.U8.Budget.BO.WF_KeywordCollection objs)
		{
			Save(objs);
		}
	}
}
