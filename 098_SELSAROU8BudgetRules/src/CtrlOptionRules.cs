/*
 * Thin rules layer over CtrlOptionAccess for control parameters: each public method forwards to
 * one access object, created on first use with the caller's login and transaction and then reused.
 * Update reports failures as its returned string instead of throwing, and the parameterless
 * GetCtrlObjects reorders the list so the GL entry comes first.
 */
using System;

using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 管理控制参数
	/// </summary>
	public class CtrlOptionRules: RulesBase
	{
		private CtrlOptionAccess mAccess;

		public CtrlOptionRules(LoginData objLogin, TransactionWrapper objTrans = null)
			:base(objLogin, objTrans)
		{
		}

		private CtrlOptionAccess GetAccess()
		{
			if(mAccess==null)
			{
				mAccess = new CtrlOptionAccess(this.GetLoginData(),this.Transaction);
			}
			return mAccess;
		}

		public string Update(string sCtrlObjectsXML, string lstVersion, CtrlAccountCollection objCtrlAccountCollection)
		{
			try
			{
				return GetAccess().Update(sCtrlObjectsXML,lstVersion,objCtrlAccountCollection);
			}
			catch(AppException appException)
			{
				return appException.Message;
			}
			catch(Exception exception)
			{
				return exception.Message;
			}
		}

		public CtrlObjectCollection GetCtrlObjects(string cAccountID)
		{
			return GetAccess().GetCtrlObjects(cAccountID);
		}

		public bool Contains(string sysid)
		{
			return GetAccess().Contains(sysid);
		}

		public CtrlObjectCollection GetCtrlObjects()
		{
			CtrlObjectCollection objs = GetAccess().GetCtrlObjects();
			CtrlObject tempObj = new CtrlObject();
			// The first entry whose SysId is GL is removed by key and the loop breaks at once, so
			// enumeration never continues over the changed collection; that entry is then
			// reinserted at index 0.
			foreach(CtrlObject obj in objs)
			{
				if(obj.SysId=="GL")
				{
					tempObj = obj;
					objs.Remove("GL");
					break;
				}

			}
			objs.Insert(0,tempObj);
			return objs;
		}

	}

}
