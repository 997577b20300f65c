// Part of the budget data-access layer (see AccessBase.cs): the operator groups of the accounts, from the
// system database (UFSystem: UA_Group; UA_HoldAuth holds a group's rights per account and year with
// iIsUser 0).
using System;
using System.Collections;
using System.Data;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Common.Data;

namespace SELSARO.U8.Budget.Access
{
	public class GroupAccess : AccessBase
	{
		private const string GroupColumns = "select g.cGroup_Id as cGroupID, g.cGroup_Name as cGroupName,"
			+ " case when exists (select 1 from UFSystem..UA_HoldAuth h where h.cUser_Id=g.cGroup_Id and h.iIsUser=0 and h.cAuth_Id='Admin'"
			+ " and h.cAcc_id=@p0 and (@p1='' or h.iYear=@p1)) then 'Admin' else '' end as cAuthID from UFSystem..UA_Group g";

		/// <summary>
		/// 组在账套(@p0)年度(@p1，空为各年度)有权限
		/// </summary>
		private const string HoldsAuth = "exists (select 1 from UFSystem..UA_HoldAuth h where h.cUser_Id=g.cGroup_Id and h.iIsUser=0 and h.cAcc_id=@p0 and (@p1='' or h.iYear=@p1))";

		public GroupAccess(LoginData login)
			: base(login)
		{
		}

		public GroupAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		public GroupAccess(string connectionString)
			: base(connectionString)
		{
		}

		/// <summary>
		/// 在本账套本年度有权限的组
		/// </summary>
		public GroupCollection GetGroups()
		{
			return ToCollection<GroupCollection>(Query(GroupColumns + " where " + HoldsAuth + " order by g.cGroup_Id",
				LoginInfo == null ? "" : LoginInfo.AccountID, LoginInfo == null ? "" : LoginInfo.YearID));
		}

		public GroupCollection GetGroups(string accountID)
		{
			return ToCollection<GroupCollection>(Query(GroupColumns + " where " + HoldsAuth + " order by g.cGroup_Id", accountID, ""));
		}

		public GroupData GetGroupDataByAccIDAndYearID(string accountID, string yearID)
		{
			GroupData data = new GroupData();
			FillInto(data, "select g.* from UFSystem..UA_Group g where " + HoldsAuth, accountID, yearID);
			return data;
		}
	}
}
