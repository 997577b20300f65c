/*
 * Business rules for user authorization records. Each public method passes straight to one
 * UserAuthAccess instance, built with the login and transaction this object was constructed with.
 */
using System;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// UserAuthRules 的摘要说明。
	/// </summary>
	public class UserAuthRules : RulesBase
	{
		private UserAuthAccess mAccess;
		#region 构造函数
		/// <summary>
		/// Constructor for Control
		/// </summary>
		/// <param name="objLogin"></param>
		public UserAuthRules(LoginData objLogin, TransactionWrapper objTrans = null) : base(objLogin, objTrans)
		{}
		#endregion

		#region 方法

		/// <summary>
		/// The access object is created on first use and then reused, so every later call runs
		/// under the transaction supplied to the constructor.
		/// </summary>
		private UserAuthAccess  GetAccess()
		{
			if(mAccess == null)
			{
				mAccess = new  UserAuthAccess(this.GetLoginData(), this.Transaction);
			}
			return mAccess;
		}

		public void Delete(string uid)
		{
			GetAccess().Delete(uid);
		}

		public void Update(UserAuthCollection objs, string userID, string bGroup)
		{
			GetAccess().Update(objs, userID, bGroup);
		}

		public UserAuth GetUserAuth(string uid)
		{
			return GetAccess().GetUserAuth(uid);
		}

		public bool Contains(string uid)
		{
			return GetAccess().Contains(uid);
		}

		public UserAuthCollection GetUserAuths()
		{
			return GetAccess().GetUserAuths();
		}
		#endregion
	}
}
