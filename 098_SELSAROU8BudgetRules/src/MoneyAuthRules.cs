/*
 * Thin rule layer over money-use authorisation data: each method gets the lazily created
 * MoneyAuthAccess, forwards the call, and on a false result copies that access object's
 * ShareString for the caller.
 */
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Resources;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 用款授权规则类
    /// </summary>
    public class MoneyAuthRules : RulesBase
    {
        /// <summary>
        /// Created on first use with this instance's login and transaction and then reused, so
        /// every call shares one access object and its ShareString.
        /// </summary>
        private MoneyAuthAccess mAccess;
        private MoneyAuthAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new MoneyAuthAccess(GetLoginData(), Transaction);
            }
            return mAccess;
        }

        /// <summary>
        /// ***构造方法
        /// </summary>
        /// <param name="objLogin">LoginData</param>
        /// <param name="objTrans">TransactionWrapper</param>
        public MoneyAuthRules(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
        { }

        /// <summary>
        /// 获取用款授权
        /// </summary>
        /// <returns>MoneyAuthData </returns>
        public MoneyAuthData GetMoneyAuthData()
        {
            return GetAccess().GetMoneyAuthData();
        }

        /// <summary>
        /// 更新用款授权；先删除，再插入
        /// </summary>
        /// <param name="data">用款授权 MoneyAuthData</param>
        /// <returns>是否成功</returns>
        public bool UpdateMoneyAuthData(MoneyAuthData data)
        {
            // On failure, the message is read from the same cached access object that just ran the
            // update, so it describes this call.
            bool ok = GetAccess().UpdateMoneyAuthData(data);

            if (ok)
            {
                return true;
            }
            else
            {
                ShareString = GetAccess().ShareString;
                return false;
            }
        }

        /// <summary>
        /// 根据编码删除单据
        /// </summary>
        /// <param name="sAuthId">编码</param>
        /// <returns></returns>
        public bool DeleteMoneyAuthData(string sAuthId)
        {
            // Same failure pattern as the update: false is returned together with the access
            // layer's message.
            bool ok = GetAccess().DeleteMoneyAuthData(sAuthId);

            if (ok)
            {
                return true;
            }
            else
            {
                ShareString = GetAccess().ShareString;
                return false;
            }
        }
    }
}
