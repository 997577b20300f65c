// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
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

		public SELSARO.U8.Budget.BO.WF_EntityCollection GetEntityDataByUser(object UserID)
		{
			return ToCollection<SELSARO.U8.Budget.BO.WF_EntityCollection>(Find("iUserID", UserID));
		}

		public SELSARO.U8.Budget.BO.WF_EntityCollection GetWF_Entitys()
		{
			return ToCollection<SELSARO.U8.Budget.BO.WF_EntityCollection>(Find());
		}

		public SELSARO.U8.Budget.BO.WF_EntityCollection GetWF_EntitysInActivity(string ActPKID)
		{
			return ToCollection<SELSARO.U8.Budget.BO.WF_EntityCollection>(Find("cActPKID", ActPKID));
		}

		public System.Collections.ArrayList GetEntityDataByUser(string userID, string p1, string strWF_ObjectKey)
		{
			return Column(Find("cUserID", userID, "cP1", p1, "cWF_ObjectKey", strWF_ObjectKey));
		}

		public void Delete(string pkid)
		{
			Remove("cPkid", pkid);
		}

		public void DeleteAll(string taskID)
		{
			Remove("cTaskID", taskID);
		}

		public void Update(SELSARO.U8.Budget.BO.WF_EntityCollection objs, bool bOverlay)
		{
			Save(objs, "bOverlay", bOverlay);
		}
	}
}
