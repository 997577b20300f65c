/*
 * Thin rules layer for budget accounts that passes each delete, update, lookup, existence check
 * and list call straight to a BudgetAccountAccess. The access object is created on the first call
 * with this instance's login data and transaction, and reused after that.
 */
using System;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 预算账户的规则
    /// </summary>
    public class BudgetAccountRules:RulesBase
    {
        /// <summary>
        /// Left null until GetAccess first runs; read it only through GetAccess.
        /// </summary>
        BudgetAccountAccess mAccess;
        public BudgetAccountRules(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
        { }
        #region 私有方法
        /// <summary>
        /// 返回访问对象
        /// </summary>
        /// <returns></returns>
        private BudgetAccountAccess GetAccess()
        {
            // Creating the access lazily means an instance that is never used never builds one,
            // and every later call shares the same access and transaction.
            if (this.mAccess == null)
            {
                this.mAccess = new BudgetAccountAccess(this.GetLoginData(), base.Transaction);
            }
            return this.mAccess;
        }
        #endregion
        /// <summary>
        /// 删除预算账户
        /// </summary>
        /// <param name="accountid">账户编码</param>
        public void Delete(string accountid)
        {
            this.GetAccess().Delete(accountid);
        }

        /// <summary>
        /// 更新预算账户
        /// </summary>
        /// <param name="objs">预算账户集合</param>
        public void Update(BudgetAccountCollection objs)
        {
            this.GetAccess().Update(objs);
        }
        /// <summary>
        /// 返回单个预算账户
        /// </summary>
        /// <param name="accountid"></param>
        /// <returns></returns>
        public BudgetAccount GetBudgetAccount(string accountid)
        {
            return this.GetAccess().GetBudgetAccount(accountid);
        }

        /// <summary>
        /// Returns whatever the access reports for the account code, without loading the account.
        /// </summary>
        public bool Contains(string accountid)
        {
            return this.GetAccess().Contains(accountid);
        }
        /// <summary>
        /// 返回预算账户集合
        /// </summary>
        /// <returns></returns>
        public BudgetAccountCollection GetBudgetAccounts()
        {
            return this.GetAccess().GetBudgetAccounts();
        }
    }
}
