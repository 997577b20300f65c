/*
 * Wraps one SubjectContradistinguish_MasterRules object, created on first use, for deleting,
 * updating and listing entries by account. Delete and Update return "true" on success and the bare
 * exception message otherwise, so callers must compare the result with "true".
 */
using System;

using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Facade
{
	/// <summary>
	/// 科目对照的业务逻辑Facade
	/// </summary>
	public class SubjectContradistinguish_MasterFacade : FacadeBase
	{
		#region 构造函数
		public SubjectContradistinguish_MasterFacade(LoginData objLogin):base(objLogin)
		{}
		#endregion

		#region 取规则类
		
		/// <summary>
		/// Created on the first GetRules call and reused for all later calls on this facade.
		/// </summary>
		private SubjectContradistinguish_MasterRules mRules = null;
		
		private SubjectContradistinguish_MasterRules GetRules()
		{
			if(mRules == null)
			{
				mRules = new SubjectContradistinguish_MasterRules(GetLoginData(),null);
			}
			return mRules;
		}
		#endregion

		public string Delete(string cAccountID,string itemCode,string targetGroup)
		{
            try
            {
                // The entry is identified by account, item code and target group together.
                GetRules().Delete(cAccountID, itemCode, targetGroup);
                return "true";
            }
            catch (AppException e)
            {
                return e.Message;
            }
            catch (Exception e)
            {
                return e.Message;
            }
			
		}

        public string Update(string cAccountID, string itemcode, string objsxml)
        {
            try
            {
                SubjectContradistinguish_MasterCollection objs = new SubjectContradistinguish_MasterCollection();
                objs.ReadXml(objsxml);
                // The whole collection parsed from objsxml is passed to the rules Update in a
                // single call.
                GetRules().Update(objs);
                return "true";
            }
            catch (AppException e)
            {
                return e.Message;
            }
            catch (Exception e)
            {
                return e.Message;
            }
            
        }

		public SubjectContradistinguish_MasterCollection GetSubjectContradistinguish_Masters(string cAccountID)
		{
			return GetRules().GetSubjectContradistinguish_Masters(cAccountID);
		}
	}
	

	



}
