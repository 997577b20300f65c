// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class AuthSetAccess : AccessBase
	{
		public AuthSetAccess(LoginData login)
			: base(login)
		{
		}

		public AuthSetAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public object AuthControlApp { get; set; }

		public string ShareString { get; set; }

		public bool AuthUserIsGroup { get; set; }

		public int ControlType { get; set; }

		public SELSARO.U8.Budget.BO.ModuleAuth GetModuleAuth(System.Collections.Hashtable hashAuth)
		{
			return ToEntity<SELSARO.U8.Budget.BO.ModuleAuth>(Find());
		}

		public bool delFormDatas(string formCode)
		{
			return Count("cFormCode", formCode) > 0;
		}

		public bool RegulateAuthData(int control, string relAuthID, bool isHaveAuth)
		{
			return Count("iControl", control, "cRelAuthID", relAuthID, "bIsHaveAuth", isHaveAuth) > 0;
		}

		public bool Update(string userID, string relAuthID, bool bGroup, SELSARO.U8.Budget.BO.AuthDataCollection authdatas)
		{
			Save(authdatas, "cUserID", userID, "cRelAuthID", relAuthID, "bGroup", bGroup);
			return true;
		}

		public int GetAuthDigitByAuthID(string authid)
		{
			object value = First(Find("cAuthid", authid));
			return value == null || value == DBNull.Value ? (int)0 : Convert.ToInt32(value);
		}

		public SELSARO.U8.Budget.BO.Auth GetAuthByAuthID(string SupAuthID)
		{
			return ToEntity<SELSARO.U8.Budget.BO.Auth>(Find("cSupAuthID", SupAuthID));
		}

		public SELSARO.U8.Budget.BO.Auth GetAuthByDigit(string authID)
		{
			return ToEntity<SELSARO.U8.Budget.BO.Auth>(Find("cAuthID", authID));
		}

		public SELSARO.U8.Budget.BO.AuthDataCollection GetAuthsByTerms(string userID, string relAuthID, bool bGroup)
		{
			return ToCollection<SELSARO.U8.Budget.BO.AuthDataCollection>(Find("cUserID", userID, "cRelAuthID", relAuthID, "bGroup", bGroup));
		}

		public SELSARO.U8.Budget.BO.BudgetAuthData GetUserAuthData(object UserID)
		{
			return ToEntity<SELSARO.U8.Budget.BO.BudgetAuthData>(Find("iUserID", UserID));
		}

		public SELSARO.U8.Budget.BO.FormCollection GetFormsForMaking(object UserID, bool p1)
		{
			return ToCollection<SELSARO.U8.Budget.BO.FormCollection>(Find("iUserID", UserID, "bP1", p1));
		}

		public SELSARO.U8.Budget.BO.ModuleAuth GetModuleAuth(System.Collections.SortedList list)
		{
			return ToEntity<SELSARO.U8.Budget.BO.ModuleAuth>(Find());
		}

		public SELSARO.U8.Budget.BO.OrganCollection GetOrgansForMaking(string UserID, bool p1)
		{
			return ToCollection<SELSARO.U8.Budget.BO.OrganCollection>(Find("cUserID", UserID, "bP1", p1));
		}

		public string GetAuthString(int p0)
		{
			return Str(First(Find("iP0", p0)));
		}

		public System.Collections.ArrayList GetAuths()
		{
			return Column(Find());
		}

		/// <summary>
		/// 权限对象(档案键)到用户有权的编码：全权(管理员)时 isAll 为真、不列编码
		/// </summary>
		public System.Collections.Hashtable GetAuthDataCode(System.Collections.Hashtable authHt, ref bool isAll, int authType)
		{
			Hashtable result = new Hashtable();
			isAll = Login != null && Login.IsAdmin;
			if (isAll)
				return result;
			foreach (object key in authHt.Keys)
			{
				DataTable codes = Query("select cAuthCode from BG_AuthSet where cUserID=@p0 and cAuthKey=@p1 and (@p2<0 or iAuthType=@p2)",
					Login.UserID, key, authType);
				result[key] = Column(codes);
			}
			return result;
		}
	}
}
