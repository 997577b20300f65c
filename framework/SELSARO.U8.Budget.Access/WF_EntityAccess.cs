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
	/// Tracks workflow instances in BG_WF_Entity: lookups and deletes by cPkid, listings by current
	/// handler, activity or task, and saves that pass an overlay flag along. One query joins
	/// BG_WF_Task to return, for the instances waiting on a user, the business codes filed under a
	/// named object key.
	/// </summary>
	public class WF_EntityAccess : AccessBase
	{
		public WF_EntityAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool Contains(string pkid)
		{
			return Count("cPkid", pkid) > 0;
		}

		public SELSARO.U8.Budget.BO.WF_Entity GetWF_Entity(string pkid)
		{
			return ToEntity<SELSARO.U8.Budget.BO.WF_Entity>(Find("cPkid", pkid));
		}

		/// <summary>
		/// 当前待用户(CurUserID)处理的实例
		/// </summary>
		public SELSARO.U8.Budget.BO.WF_EntityCollection GetEntityDataByUser(object UserID)
		{
			// Str turns the id object into text before it is matched against cCurUserID.
			return ToCollection<SELSARO.U8.Budget.BO.WF_EntityCollection>(Find("cCurUserID", Str(UserID)));
		}

		public SELSARO.U8.Budget.BO.WF_EntityCollection GetWF_Entitys()
		{
			return ToCollection<SELSARO.U8.Budget.BO.WF_EntityCollection>(Find());
		}

		public SELSARO.U8.Budget.BO.WF_EntityCollection GetWF_EntitysInActivity(string ActPKID)
		{
			return ToCollection<SELSARO.U8.Budget.BO.WF_EntityCollection>(Find("cActPKID", ActPKID));
		}

		/// <summary>
		/// 该类工作流(任务的对象 p1)中待用户处理的实例在关键字 strWF_ObjectKey(如 Regulate)上的编码(如调整单号)
		/// </summary>
		public System.Collections.ArrayList GetEntityDataByUser(string userID, string p1, string strWF_ObjectKey)
		{
			// If key Regulate is stored in cKey2, the CASE yields cCode2; the WHERE keeps only
			// rows whose four keys include @p2, so the ELSE branch (cCode4) is reached only when
			// cKey4 is the match, and DISTINCT collapses repeated codes.
			return Column(Query("select distinct case @p2 when e.cKey1 then e.cCode1 when e.cKey2 then e.cCode2 when e.cKey3 then e.cCode3 else e.cCode4 end"
				+ " from BG_WF_Entity e inner join BG_WF_Task t on e.cTaskID=t.cTaskID"
				+ " where e.cCurUserID=@p0 and t.cObjID=@p1 and @p2 in (e.cKey1, e.cKey2, e.cKey3, e.cKey4)", userID, p1, strWF_ObjectKey));
		}

		public void Delete(string pkid)
		{
			Remove("cPkid", pkid);
		}

		public void DeleteAll(string taskID)
		{
			// Removes every instance of the task by cTaskID, not a single instance.
			Remove("cTaskID", taskID);
		}

		public void Update(SELSARO.U8.Budget.BO.WF_EntityCollection objs, bool bOverlay)
		{
			// bOverlay goes to Save as a named value beside the collection.
			Save(objs, "bOverlay", bOverlay);
		}
	}
}
