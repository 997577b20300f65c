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
	/// Counts, fetches, lists, deletes and saves workflow object rows keyed by cObjid; listing
	/// passes no filter, and writes hand a whole collection to Save.
	/// </summary>
	public class WF_ObjectAccess : AccessBase
	{
		public WF_ObjectAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool Contains(string objid)
		{
			return Count("cObjid", objid) > 0;
		}

		public SELSARO.U8.Budget.BO.WF_Object GetWF_Object(string objid)
		{
			return ToEntity<SELSARO.U8.Budget.BO.WF_Object>(Find("cObjid", objid));
		}

		public SELSARO.U8.Budget.BO.WF_ObjectCollection GetWF_Objects()
		{
			return ToCollection<SELSARO.U8.Budget.BO.WF_ObjectCollection>(Find());
		}

		public void Delete(string objid)
		{
			// Deletes by cObjid alone.
			Remove("cObjid", objid);
		}

		public void Update(SELSARO.U8.Budget.BO.WF_ObjectCollection objs)
		{
			Save(objs);
		}
	}
}
