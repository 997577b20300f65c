/*
 * Rules-layer facade for control versions keyed by version code: delete, batch update, single
 * lookup, existence check and full listing all delegate to one CtrlVersionAccess.
 */
using System;

using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;


namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 管理控制版本
	/// </summary>
	public class CtrlVersionRules: RulesBase
	{
		private CtrlVersionAccess mAccess;

		public CtrlVersionRules(LoginData objLogin, TransactionWrapper objTrans = null)
			:base(objLogin, objTrans)
		{
		}

		/// <summary>
		/// Created on the first call and kept in mAccess, so every later call on this instance
		/// reuses the same login data and transaction.
		/// </summary>
		private CtrlVersionAccess GetAccess()
		{
			if(mAccess==null)
			{
				mAccess = new CtrlVersionAccess(this.GetLoginData(),this.Transaction);
			}
			return mAccess;
		}

		public void Delete(string versioncode)
		{
			GetAccess().Delete(versioncode);
		}

		public void Update(CtrlVersionCollection objs)
		{
			GetAccess().Update(objs);
		}



		public CtrlVersion GetCtrlVersion(string versioncode)
		{
			return GetAccess().GetCtrlVersion(versioncode);
		}

		public bool Contains(string versioncode)
		{
			return GetAccess().Contains(versioncode);
		}

		public CtrlVersionCollection GetCtrlVersions()
		{
			return GetAccess().GetCtrlVersions();
		}
	}
}
