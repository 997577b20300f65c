/*
 * Thin rules layer for business reference organs. Each method forwards to one AnalyOrganAccess
 * created on first use and adds no transaction handling of its own.
 */
using System.Collections;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 业务参照对象的规则类
	/// </summary>
	public class AnalyOrganRules:RulesBase
	{
		#region 构造函数
		AnalyOrganAccess mAccess;
		public AnalyOrganRules(LoginData objLogin,TransactionWrapper objTrans):base(objLogin,objTrans)
		{
		}

		/// <summary>
		/// Access对象
		/// </summary>
		private AnalyOrganAccess GetAccess()
		{
			if(mAccess ==null)
			{
				mAccess =new AnalyOrganAccess(GetLoginData(),this.Transaction);
			}
			return mAccess;
		}
		#endregion

		#region 业务参照规则
		/// <summary>
		/// 更新业务参照
		/// </summary>
        public void Update(FormOrganCollection objs, string keyCode)
		{
            // Passes the collection and key code straight to the access layer; no transaction is
            // opened here.
            GetAccess().Update(objs, keyCode);
		}
		
		public ArrayList GetFormOrganNames()
		{
            return this.GetAccess().GetFormOrganNames();
		}

        public OrganCollection GetOrgansByFormCode(string formCode)
        {
            return GetAccess().GetOrgansByFormCode(formCode);
        }


		#endregion
	}
}
