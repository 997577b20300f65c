/*
 * Serves option and organization settings for one account. The constructor builds an OptionAccess,
 * an OrganAccess and an OptionRules from the same LoginData. Reads go straight to the access
 * classes, and changes go through OptionRules. When a change returns false, the rules' ShareString
 * message is copied to this facade's ShareString so the caller can show why.
 */
using System;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.Common.Data;
using SELSARO.U8.Budget.Rules;
using System.Data;
using SELSARO.U8.Budget.SystemFramework;
using static SELSARO.U8.Budget.Common.BGEnum;

namespace SELSARO.U8.Budget.Facade
{
	public class OptionFacade :FacadeBase
	{
		private OptionAccess mOptionAccess;
		private OrganAccess mOrganAccess;
		private OptionRules mOptionRules;
		private LoginData mLogin;

		/// <summary>
		/// The base is given the account connection string, and OptionAccess is then built from the
		/// base's AccountSqlConnectionString property rather than from data directly.
		/// </summary>
		public OptionFacade(LoginData data):base(data.AccountDatabaseConnectionString)
		{
			mOptionAccess=new OptionAccess(AccountSqlConnectionString);
			mLogin=data;
			mOrganAccess=new OrganAccess(data);
			mOptionRules=new OptionRules(data);
		}

		public OptionData GetOptionData()
		{
			return mOptionAccess.LoadOptionData();
		}

		public AuditAuthEnum GetAuditAuth()
		{
			return mOptionAccess.GetAuditAuth();
		}

		public OrganData GetOrganData()
		{
			return mOrganAccess.GetOrganData();
		}

		/// <summary>
		/// On an exception the message is also stored in ShareString before rethrowing, so callers
		/// see it whether they check the return value or catch.
		/// </summary>
		public bool UpdateOrganData(OrganData data)
		{
			try
			{
				if(mOptionRules.UpdateOrganData(data)){
					return true;				
				}
				else{
					ShareString=mOptionRules.ShareString;
					return false;
				}		
			}
			catch(Exception err){
				ShareString=err.Message;
				throw err;
			}
		}


		public bool DeleteOrganData(string strCode)
		{
			try
			{
				if(mOptionRules.DeleteOrganData(strCode))
				{
					return true;				
				}
				else
				{
					ShareString=mOptionRules.ShareString;
					return false;
				}		
			}
			catch(Exception err)
			{
				ShareString=err.Message;
				throw err;
			}
		}

		/// <summary>
		/// 通过U8核算单位编码获取核算单位信息，包括核算单位名称和余额本位币
		/// </summary>
		/// <param name="UnitCode"></param>
		/// <returns>返回核算单位DataRow</returns>
		public DataRow GetEntityUnitByUnitCode(string UnitCode)
		{
			ArchiveAccess _acc = new ArchiveAccess(this.AccountSqlConnectionString);
            return _acc.GetU8EntityUnitData(UnitCode);
		}

		/// <summary>
		/// 判断机构是否用过
		/// </summary>
		/// <returns></returns>
		public bool IsOrganUsed()
		{
			return mOptionRules.IsOrganUsed();
		}

		/// <summary>
		/// 判断是否集团下集团报表
		/// </summary>
		/// <returns></returns>
		public bool IsReceiveGroupForm()
		{
			BgFormAccess acc = new BgFormAccess(AccountSqlConnectionString);
			return acc.IsReceiveGroupForm();
		}

		/// <summary>
		/// Unlike the update and delete methods, exceptions from OptionRules.ClearData are not
		/// caught here and leave ShareString untouched.
		/// </summary>
		public bool ClearData(int iType)
		{
			if(mOptionRules.ClearData(iType))
			{
				return true;				
			}
			else
			{
				ShareString=mOptionRules.ShareString;
				return false;
			}		
		}
	}
}
