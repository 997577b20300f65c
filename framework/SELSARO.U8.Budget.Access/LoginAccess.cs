// Part of the budget data-access layer (see AccessBase.cs): the budget sign-in through the login data of
// the system framework (037 LoginData over the sign-in service's clsLogin).
using System;
using System.Data;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Access
{
	public class LoginAccess : AccessBase
	{
		private readonly LoginData mData;

		public LoginAccess()
			: base(null, null)
		{
			mData = new LoginData();
		}

		public LoginAccess(LoginData login)
			: base(login)
		{
			mData = login;
		}

		/// <summary>
		/// 登录子系统；账套号(如 "(default)@001")同时是数据源
		/// </summary>
		public bool Login(string subId, string accId, string yearId, string userId, string password, string date, string server, string serial)
		{
			return mData.Login(subId, accId, yearId, userId, password, date, server, serial, accId);
		}

		public LoginData GetLoginData()
		{
			return mData;
		}

		/// <summary>
		/// 登录失败的原因
		/// </summary>
		public string GetShareString()
		{
			return mData.ShareString;
		}

		public DataSet GetYearListByAccountID()
		{
			return mData.GetYearListByAccountID();
		}
	}
}
