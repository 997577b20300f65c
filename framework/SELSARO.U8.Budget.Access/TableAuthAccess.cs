// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class TableAuthAccess : AccessBase
	{
		public TableAuthAccess(LoginData login)
			: base(login)
		{
		}

		public TableAuthAccess(string connectionString)
			: base(connectionString)
		{
		}
	
		public string ShareString { get; set; }

		public bool DeleteTableAuthDataByTableCode(string TableCode)
		{
			Remove("cTableCode", TableCode);
			return true;
		}

		public bool UpdateTableAuthData(SELSARO.U8.Budget.Common.Data.TableAuthData data, string UserCode, string IsUserGroup)
		{
			Save(data, "cUserCode", UserCode, "cIsUserGroup", IsUserGroup);
			return true;
		}

		public string GetTableAuthStringByUserCode(object UserID)
		{
			return Str(First(Find("iUserID", UserID)));
		}

		public System.Data.DataTable GetUserListByDepCode(string strDepCode)
		{
			return Find("cDepCode", strDepCode);
		}
	}
}
