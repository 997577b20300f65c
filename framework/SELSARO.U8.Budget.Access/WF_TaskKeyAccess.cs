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
	/// Lists the keys attached to one workflow task by matching cTaskID, returning them as a
	/// task-key collection; it is bound to a login and a transaction wrapper.
	/// </summary>
	public class WF_TaskKeyAccess : AccessBase
	{
		public WF_TaskKeyAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.WF_TaskKeyCollection GetWF_TaskKeys(string TaskID)
		{
			return ToCollection<SELSARO.U8.Budget.BO.WF_TaskKeyCollection>(Find("cTaskID", TaskID));
		}
	}
}
