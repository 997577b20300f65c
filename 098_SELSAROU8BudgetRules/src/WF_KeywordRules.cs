/*
 * Adds or updates, deletes and looks up workflow keywords by key. Each call is passed unchanged to
 * one WF_KeywordAccess, which is created on first use with the caller's login data and
 * transaction.
 */
using System;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 工作流关键字的静态规则
    /// <remarks>工作流关键字的静态规则，和工作流相关的关键字对外需要进行添加，修改，删除及查询等方法 </remarks> 
    /// </summary>
    public class WF_KeywordRules : RulesBase
    {
        private WF_KeywordAccess mAccess;
        public WF_KeywordRules(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
        {
        }

        /// <summary>
        /// Built on the first call and reused afterwards, so every operation on this instance runs
        /// in the transaction passed to the constructor.
        /// </summary>
        private WF_KeywordAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new WF_KeywordAccess(GetLoginData(), Transaction);
            }
            return mAccess;
        }

        public void Delete(string key)
        {
            GetAccess().Delete(key);
        }

        public void Update(WF_KeywordCollection objs)
        {
            GetAccess().Update(objs);
        }
        public WF_Keyword GetWF_Keyword(string key)
        {
            return GetAccess().GetWF_Keyword(key);
        }

        public bool Contains(string key)
        {
            return GetAccess().Contains(key);
        }
        public WF_KeywordCollection GetWF_Keywords()
        {
            return GetAccess().GetWF_Keywords();
        }

    }
}
