// Part of the budget data-access layer (see AccessBase.cs): the user rights per organ and form
// (BG_UserAuth: cUID, cUserID, bIsGroup, cDeptCode the organ, cFormCode, cAuth a string of 0/1 digits,
// one per right).
using System;
using System.Collections;
using System.Data;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	/// <summary>
	/// cUserID with bIsGroup false is a user and with true a group. cDeptCode holds the organ code
	/// that is matched against BG_Organ.cOrganCode.
	/// </summary>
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
			return Exists("select count(*) from BG_UserAuth where cUID=@p0", uid);
		}

		public UserAuth GetUserAuth(string uid)
		{
			return ToEntity<UserAuth>(Query("select * from BG_UserAuth where cUID=@p0", uid));
		}

		/// <summary>
		/// 用户(组)对机构、预算表(空时不限)的权限串，没有时为空
		/// </summary>
		public string GetUserAuth(string userID, bool isGroup, string organCode, string formCode)
		{
			// An empty organ or form code drops that filter. With no order by, top 1 takes
			// whichever matching row comes first; for example, with formCode '' it takes one row
			// for the organ on some form.
			return Str(Scalar("select top 1 cAuth from BG_UserAuth where cUserID=@p0 and bIsGroup=@p1 and (@p2='' or cDeptCode=@p2) and (@p3='' or cFormCode=@p3)",
				userID, isGroup, organCode, formCode));
		}

		public UserAuthCollection GetUserAuths()
		{
			return ToCollection<UserAuthCollection>(Query("select * from BG_UserAuth order by cUserID, cDeptCode, cFormCode"));
		}

		/// <summary>
		/// 用户(组)的权限，按机构或按预算表排
		/// </summary>
		public UserAuthCollection GetUserAuthsByUser(string userID, string isGroup, BGEnum.AuthOrder order)
		{
			// Any order other than OrderByOrgan sorts by form first.
			string orderBy = order == BGEnum.AuthOrder.OrderByOrgan ? "cDeptCode, cFormCode" : "cFormCode, cDeptCode";
			// isGroup is a string read by Convert.ToBoolean, so it must be "True" or "False" in
			// any case; "1" throws FormatException.
			return ToCollection<UserAuthCollection>(Query("select * from BG_UserAuth where cUserID=@p0 and bIsGroup=@p1 order by " + orderBy, userID, Convert.ToBoolean(isGroup)));
		}

		public OrganCollection GetAuthOrgans(string userID, bool isGroup)
		{
			// Organs are read from BG_Organ, so rights on organ codes missing there are left out.
			return ToCollection<OrganCollection>(Query("select * from BG_Organ where cOrganCode in (select cDeptCode from BG_UserAuth where cUserID=@p0 and bIsGroup=@p1) order by cOrganCode", userID, isGroup));
		}

		public FormCollection GetAuthForms(string userID, bool isGroup)
		{
			return ToCollection<FormCollection>(Query("select * from BG_Form where cFormCode in (select cFormCode from BG_UserAuth where cUserID=@p0 and bIsGroup=@p1) order by cFormCode", userID, isGroup));
		}

		/// <summary>
		/// 用户(组)的各个权限串
		/// </summary>
		public ArrayList GetAuthCodes(string userID, bool isGroup)
		{
			// distinct makes two rights rows with the same digit string count once.
			return Column(Query("select distinct cAuth from BG_UserAuth where cUserID=@p0 and bIsGroup=@p1", userID, isGroup));
		}

		/// <summary>
		/// 用户自己或所在组有权限的机构
		/// </summary>
		public OrganCollection GetAllOrganByUser(string userID)
		{
			// Combines the user's own rows with those of every group UA_Role lists for the user.
			return ToCollection<OrganCollection>(Query("select * from BG_Organ where cOrganCode in (select cDeptCode from BG_UserAuth where " + OfUser + ") order by cOrganCode", userID));
		}

		public FormCollection GetAllFormByUser(string userID)
		{
			return ToCollection<FormCollection>(Query("select * from BG_Form where cFormCode in (select cFormCode from BG_UserAuth where " + OfUser + ") order by cFormCode", userID));
		}

		private const string OfUser = "(cUserID=@p0 and bIsGroup=0) or (bIsGroup=1 and cUserID in (select cGroup_Id from UFSystem..UA_Role where cUser_Id=@p0))";

		public void Delete(string uid)
		{
			Execute("delete from BG_UserAuth where cUID=@p0", uid);
		}

		/// <summary>
		/// 用户(组)的权限换成 objs
		/// </summary>
		public void Update(UserAuthCollection objs, string userID, string isGroup)
		{
			InTransaction(delegate
			{
				// All of the user's or group's rows are deleted and objs inserted in one
				// transaction, so rights left out of objs are removed and an empty objs clears
				// them.
				Execute("delete from BG_UserAuth where cUserID=@p0 and bIsGroup=@p1", userID, Convert.ToBoolean(isGroup));
				foreach (UserAuth auth in objs)
				{
					// A null or empty UID gets a new Guid string. The user and group flag come
					// from the arguments, not from each UserAuth.
					Execute("insert into BG_UserAuth (cUID, cUserID, bIsGroup, cFormCode, cDeptCode, cAuth) values (@p0, @p1, @p2, @p3, @p4, @p5)",
						auth.UID == null || auth.UID == "" ? Guid.NewGuid().ToString() : auth.UID, userID, Convert.ToBoolean(isGroup), auth.FormCode, auth.DeptCode, auth.Auth);
				}
			});
		}
	}
}
