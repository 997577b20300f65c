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
	/// Fetches the activity definition for one user at an entity's current activity, matching
	/// cActPKID to the entity's ActivityID and cUserID to the given user.
	/// </summary>
	public class WF_ActivityDefineAccess : AccessBase
	{
		public WF_ActivityDefineAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		/// <summary>
		/// 单据当前环节(EntityData.ActivityID)对用户的定义
		/// </summary>
		public SELSARO.U8.Budget.BO.WF_ActivityDefine GetWF_ActivityDefine(SELSARO.U8.Budget.BO.WF_EntityData EntityData, object UserID)
		{
			// UserID is passed on as an object, unconverted, while the activity id comes from the
			// entity data.
			return ToEntity<SELSARO.U8.Budget.BO.WF_ActivityDefine>(Find("cActPKID", EntityData.ActivityID, "cUserID", UserID));
		}
	}
}
