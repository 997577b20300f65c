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
	/// Counts, fetches, lists, deletes and saves workflow tasks keyed by cTaskid, forwarding the
	/// column name and value to the access-base helpers.
	/// </summary>
	public class WF_TaskAccess : AccessBase
	{
		public WF_TaskAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool Contains(string taskid)
		{
			return Count("cTaskid", taskid) > 0;
		}

		public bool IsHasActivity(string taskid)
		{
			return Count("cTaskid", taskid) > 0;
		}

		public SELSARO.U8.Budget.BO.WF_Task GetWF_Task(string taskid)
		{
			return ToEntity<SELSARO.U8.Budget.BO.WF_Task>(Find("cTaskid", taskid));
		}

		public SELSARO.U8.Budget.BO.WF_TaskCollection GetWF_Tasks()
		{
			return ToCollection<SELSARO.U8.Budget.BO.WF_TaskCollection>(Find());
		}

		public void Delete(string taskid)
		{
			Remove("cTaskid", taskid);
		}

		/// <summary>
		/// The whole collection is handed to Save in one call.
		/// </summary>
		public void Update(SELSARO.U8.Budget.BO.WF_TaskCollection objs)
		{
			Save(objs);
		}
	}
}
