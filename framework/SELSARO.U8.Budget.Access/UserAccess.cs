// Part of the budget data-access layer (see AccessBase.cs): the operators of the accounts, from the
// system database (UFSystem: UA_User; UA_HoldAuth holds the rights of users and groups per account and
// year, UA_Role the users' groups). A user's AuthID is "Admin" when the user or one of its groups holds
// the account's Admin right.
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Common.Data;

namespace SELSARO.U8.Budget.Access
{
	public class UserAccess : AccessBase
	{
		private const string UserColumns = "select u.cUser_Id as cUserID, u.cUser_Name as cUserName,"
			+ " case when exists (select 1 from UFSystem..UA_HoldAuth h where h.cAuth_Id='Admin' and h.cAcc_id=@p0 and (@p1='' or h.iYear=@p1)"
			+ " and (h.cUser_Id=u.cUser_Id or h.cUser_Id in (select r.cGroup_Id from UFSystem..UA_Role r where r.cUser_Id=u.cUser_Id))) then 'Admin' else '' end as cAuthID"
			+ " from UFSystem..UA_User u";

		public UserAccess(LoginData login)
			: base(login)
		{
		}

		public UserAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		public UserAccess(string connectionString)
			: base(connectionString)
		{
		}

		/// <summary>
		/// 全部操作员
		/// </summary>
		public UserCollection GetAllUsers()
		{
			return ToCollection<UserCollection>(Query(UserColumns + " order by u.cUser_Id", Account(), Year()));
		}

		/// <summary>
		/// 在本账套本年度有权限的操作员
		/// </summary>
		public UserCollection GetUsers()
		{
			return GetUsers(Account(), Year());
		}

		/// <summary>
		/// 在账套(各年度)有权限的操作员
		/// </summary>
		public UserCollection GetUsers(string accountID)
		{
			return GetUsers(accountID, "");
		}

		/// <summary>
		/// 权限设置界面列出的操作员：本账套本年度有权限的操作员
		/// </summary>
		public UserCollection GetUsersForShow()
		{
			return GetUsers();
		}

		public UserData GetUserDataByAccIDAndYearID(string accountID, string yearID)
		{
			UserData data = new UserData();
			FillInto(data, "select u.* from UFSystem..UA_User u where " + HoldsAuth, accountID, yearID);
			return data;
		}

		private UserCollection GetUsers(string accountID, string yearID)
		{
			return ToCollection<UserCollection>(Query(UserColumns + " where " + HoldsAuth + " order by u.cUser_Id", accountID, yearID));
		}

		/// <summary>
		/// 操作员自己或所在组在账套(@p0)年度(@p1，空为各年度)有权限
		/// </summary>
		private const string HoldsAuth = "exists (select 1 from UFSystem..UA_HoldAuth h where h.cAcc_id=@p0 and (@p1='' or h.iYear=@p1)"
			+ " and (h.cUser_Id=u.cUser_Id or h.cUser_Id in (select r.cGroup_Id from UFSystem..UA_Role r where r.cUser_Id=u.cUser_Id)))";

		private string Account()
		{
			return LoginInfo == null ? "" : LoginInfo.AccountID;
		}

		private string Year()
		{
			return LoginInfo == null ? "" : LoginInfo.YearID;
		}
	}
}
