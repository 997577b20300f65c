// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class UserAuthAccess : AccessBase
	{
		public UserAuthAccess(LoginData login)
			: base(login)
		{
		}

		public UserAuthAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool Contains(string uid)
		{
			return Count("cUid", uid) > 0;
		}

		public SELSARO.U8.Budget.BO.UserAuth GetUserAuth(string uid)
		{
			return ToEntity<SELSARO.U8.Budget.BO.UserAuth>(Find("cUid", uid));
		}

		public SELSARO.U8.Budget.BO.UserAuthCollection GetUserAuths()
		{
			return ToCollection<SELSARO.U8.Budget.BO.UserAuthCollection>(Find());
		}

		public void Delete(string uid)
		{
			Remove("cUid", uid);
		}

		public void Update(SELSARO.U8.Budget.BO.UserAuthCollection objs, string userID, string bGroup)
		{
			Save(objs, "cUserID", userID, "cGroup", bGroup);
		}
	}
}
