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
	/// Counts, fetches, lists, deletes and saves workflow condition rows keyed by cConditionid;
	/// every method forwards one column-and-value pair, or none for the full list, to the
	/// access-base helpers.
	/// </summary>
	public class WF_ConditionAccess : AccessBase
	{
		public WF_ConditionAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool Contains(string conditionid)
		{
			return Count("cConditionid", conditionid) > 0;
		}

		public SELSARO.U8.Budget.BO.WF_Condition GetWF_Condition(string conditionid)
		{
			return ToEntity<SELSARO.U8.Budget.BO.WF_Condition>(Find("cConditionid", conditionid));
		}

		public SELSARO.U8.Budget.BO.WF_ConditionCollection GetWF_Conditions()
		{
			// No filter is passed, so every condition row is returned.
			return ToCollection<SELSARO.U8.Budget.BO.WF_ConditionCollection>(Find());
		}

		public void Delete(string conditionid)
		{
			Remove("cConditionid", conditionid);
		}

		public void Update(SELSARO.U8.Budget.BO.WF_ConditionCollection objs)
		{
			Save(objs);
		}
	}
}
