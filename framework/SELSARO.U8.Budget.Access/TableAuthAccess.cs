// Part of the budget data-access layer (see AccessBase.cs): which users and user groups may use which
// forms (BG_TableAuth: cUserId, cACCode the form code, isUserGroup, cBusObID, cClassCode, cFuncID,
// IsDefault; the rows of TableAuthData).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Common.Data;

namespace SELSARO.U8.Budget.Access
{
	/// <summary>
	/// Rows with isUserGroup 0 are a user's own rights and rows with 1 are a group's, and both
	/// kinds are keyed by cUserId.
	/// </summary>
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

		/// <summary>
		/// 上次删除不成功的原因
		/// </summary>
		public string ShareString { get; set; }

		/// <summary>
		/// Removes the form's rights for every user and group. It returns true unconditionally, so
		/// errors surface only as exceptions.
		/// </summary>
		public bool DeleteTableAuthDataByTableCode(string tableCode)
		{
			Execute("delete from BG_TableAuth where cACCode=@p0", tableCode);
			return true;
		}

		public bool DeleteTableAuthDataByUserCode(string userCode)
		{
			return Delete(userCode, 0);
		}

		public bool DeleteTableAuthDataByGroupCode(string groupCode)
		{
			return Delete(groupCode, 1);
		}

		/// <summary>
		/// A SqlException is caught, its message is kept in ShareString and false is returned. A
		/// successful delete clears ShareString, and other exception types pass through.
		/// </summary>
		private bool Delete(string code, int isUserGroup)
		{
			try
			{
				Execute("delete from BG_TableAuth where cUserId=@p0 and isUserGroup=@p1", code, isUserGroup);
				ShareString = "";
				return true;
			}
			catch (SqlException e)
			{
				ShareString = e.Message;
				return false;
			}
		}

		/// <summary>
		/// 存下权限：给出用户(组)时先删去其旧权限，否则按各行的表删去旧权限
		/// </summary>
		public bool UpdateTableAuthData(TableAuthData data, string userCode, string isUserGroup)
		{
			InTransaction(delegate
			{
				DataTable rows = data.Tables[TableAuthData.AuthTable];
				// With a user code, all of that user's or group's rights are replaced by the rows.
				// With "", only each row's (user, group flag, form) triple is replaced and other
				// rights stay. isUserGroup must parse as an integer such as "1"; "true" throws
				// FormatException.
				if (userCode != "")
					Execute("delete from BG_TableAuth where cUserId=@p0 and isUserGroup=@p1", userCode, Convert.ToInt32(isUserGroup));
				else
				{
					foreach (DataRow row in rows.Rows)
						Execute("delete from BG_TableAuth where cUserId=@p0 and isUserGroup=@p1 and cACCode=@p2", row["cUserId"], row["isUserGroup"], row["cACCode"]);
				}
				// All rows are inserted after the deletes, so for the scope just cleared the
				// stored rights become exactly the rows given.
				foreach (DataRow row in rows.Rows)
					Insert("BG_TableAuth", row);
			});
			return true;
		}

		public TableAuthData GetTableAuthDataByUserCode(string userCode)
		{
			return Get(userCode, 0);
		}

		public TableAuthData GetTableAuthDataByGroupCode(string groupCode)
		{
			return Get(groupCode, 1);
		}

		private TableAuthData Get(string code, int isUserGroup)
		{
			TableAuthData data = new TableAuthData();
			FillInto(data.Tables[TableAuthData.AuthTable], "select * from BG_TableAuth where cUserId=@p0 and isUserGroup=@p1 order by cACCode", code, isUserGroup);
			return data;
		}

		public string GetTableAuthStringByUserCode(string userID)
		{
			return GetTableAuthStringByUserCode(userID, "cFormCode");
		}

		/// <summary>
		/// 用户(自己或所在组)有权的预算表的条件(column in (...))；没有权限时为 1=2
		/// </summary>
		public string GetTableAuthStringByUserCode(string userID, string column)
		{
			// Rights come from the user's own rows and from the rows of any group UA_Role lists
			// for the user. distinct collapses a form granted both ways.
			ArrayList codes = Column(Query("select distinct cACCode from BG_TableAuth where (cUserId=@p0 and isUserGroup=0)"
				+ " or (isUserGroup=1 and cUserId in (select cGroup_Id from UFSystem..UA_Role where cUser_Id=@p0))", userID));
			// When there are no rights, the always-false 1=2 makes the caller's where clause match
			// nothing, instead of producing an empty in ().
			if (codes.Count == 0)
				return "1=2";
			string[] quoted = new string[codes.Count];
			for (int i = 0; i < quoted.Length; i++)
				quoted[i] = "'" + Str(codes[i]).Replace("'", "''") + "'";
			return column + " in (" + string.Join(",", quoted) + ")";
		}

		/// <summary>
		/// 部门的操作员(U8 的人员档案 Person 中部门为 strDepCode 的人员)
		/// </summary>
		public DataTable GetUserListByDepCode(string strDepCode)
		{
			return Query("select cPersonCode as cUserCode, cPersonName as cUserName from Person where cDepCode=@p0 order by cPersonCode", strDepCode);
		}
	}
}
