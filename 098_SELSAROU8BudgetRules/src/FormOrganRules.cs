/*
 * Gives callers a rules-layer entry point for form-organ assignments. Every public method except
 * GetOrganRootCode forwards to a single FormOrganAccess, created on the first call and reused
 * afterwards. GetOrganRootCode instead asks a new OrganAccess for its first organ and returns that
 * organ's code.
 */
using System;
using System.Collections;

namespace SELSARO.U8.Budget.Rules
{
	using Access;
	using BO;
	using SystemFramework;

	public class FormOrganRules:RulesBase
	{
		/// <summary>
		/// Built lazily by GetAccess, so every forwarded call shares one access object on the
		/// constructor's Transaction.
		/// </summary>
		private FormOrganAccess mAccess;
		
		public FormOrganRules(LoginData objLogin, TransactionWrapper objTrans) : base(objLogin, objTrans){}
		
		private FormOrganAccess GetAccess()
		{
			if(mAccess == null)
			{
				mAccess = new FormOrganAccess(GetLoginData(), Transaction);
			}

			return mAccess;
		}
		/// <summary>
		/// isFormCodeKey and keyCode are passed unchanged to the data layer, which decides how they
		/// select the rows to replace.
		/// </summary>
		public void Update(FormOrganCollection objs, bool isFormCodeKey, string keyCode)
		{
			GetAccess().Update(objs, isFormCodeKey, keyCode);
		}

		public FormOrgan GetFormOrgan(string pkid)
		{
			return GetAccess().GetFormOrgan(pkid);
		}
		public bool Contains(string pkid)
		{
			return GetAccess().Contains(pkid);
		}
		public FormOrganCollection GetFormOrgans()
		{
			return GetAccess().GetFormOrgans();
		}

		public ArrayList GetFormOrganNames()
		{
			return GetAccess().GetFormOrganNames();
		}
		public OrganCollection GetOrgansByFormCode(string formCode)
		{
			return GetAccess().GetOrgansByFormCode(formCode);
		}
		
		public FormCollection GetFormsByOrganCode(string organCode)
		{
			return GetAccess().GetFormsByOrganCode(organCode);
		}
		public FormCollection GetAllFormsByOrganCode(string organCode)
		{
			return GetAccess().GetAllFormsByOrganCode(organCode);
		}
		public FormCollection GetCanUseFormsByOrganCode(string organCode)
		{
			return GetAccess().GetCanUseFormsByOrganCode(organCode);
		}
		
		//获取预算机构根节点
		public string GetOrganRootCode()
		{
			// A new OrganAccess is made on each call rather than cached like the FormOrganAccess.
			OrganAccess organAccess = new OrganAccess(GetLoginData(),Transaction);
			Organ organ = new Organ();
			organ = organAccess.GetFirstOrgan();
			return organ.OrganCode;
		}
	}
}
