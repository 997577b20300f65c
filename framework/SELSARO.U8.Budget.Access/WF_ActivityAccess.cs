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
	/// Looks up, lists, deletes and saves workflow activities through the access-base helpers,
	/// keyed by cActPKID; a second listing filters by the owning cTaskID. Each call pairs one
	/// column name with the caller's value, or passes none for the full list.
	/// </summary>
	public class WF_ActivityAccess : AccessBase
	{
		public WF_ActivityAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool Contains(string ActPKID)
		{
			return Count("cActPKID", ActPKID) > 0;
		}

		public SELSARO.U8.Budget.BO.WF_Activity GetWF_Activity(string ActPKID)
		{
			return ToEntity<SELSARO.U8.Budget.BO.WF_Activity>(Find("cActPKID", ActPKID));
		}

		public SELSARO.U8.Budget.BO.WF_ActivityCollection GetWF_Activitys()
		{
			return ToCollection<SELSARO.U8.Budget.BO.WF_ActivityCollection>(Find());
		}

		public SELSARO.U8.Budget.BO.WF_ActivityCollection GetWF_Activitys(string taskID)
		{
			// Filters on cTaskID, so every activity of one task comes back together.
			return ToCollection<SELSARO.U8.Budget.BO.WF_ActivityCollection>(Find("cTaskID", taskID));
		}

		public void Delete(string ActPKID)
		{
			Remove("cActPKID", ActPKID);
		}

		public void Update(SELSARO.U8.Budget.BO.WF_ActivityCollection objs)
		{
			Save(objs);
		}
	}
}
