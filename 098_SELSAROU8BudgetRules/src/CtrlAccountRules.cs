using System;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// CtrlAccountRules类。
    /// </summary>
    public class CtrlAccountRules:RulesBase
    {

        #region 构造函数

        /// <summary>
        ///  Initializes a new instance of the CtrlAccountRules class.
        /// </summary>
        /// <param name="objLogin"></param>
        /// <param name="objTrans"></param>
        public CtrlAccountRules(LoginData objLogin,TransactionWrapper objTrans):base(objLogin,objTrans)
        {
        }

        /// <summary>
        ///  创建DALL的CtrlAccountAccess类。
        /// </summary>
        /// <returns></returns>
        private SELSARO.U8.Budget.Access.CtrlAccountAccess GetAccess()
        {
            // The access object is created on first use and reused for later calls.
            if(mAccess == null)
            {
                mAccess = new SELSARO.U8.Budget.Access.CtrlAccountAccess(GetLoginData(),Transaction);
            }
            return mAccess;
        }

        #endregion

        #region 成员变量

        /// <summary>
        ///  访问层
        /// </summary>
        private SELSARO.U8.Budget.Access.CtrlAccountAccess mAccess;

        #endregion

        #region 公共方法

        /// <summary>
        ///  基类CtrlAccountAccess的Delete方法
        /// </summary>
        /// <param name="accountid"></param>
        public void Delete(string accountid)
        {
            // All of these members pass straight through to CtrlAccountAccess with this instance's
            // login and transaction. No checks are added at this layer.
            GetAccess().Delete(accountid);
        }

        /// <summary>
        ///  from层方法
        /// </summary>
        /// <param name="objs"></param>
        public void Update(CtrlAccountCollection objs)
        {
            GetAccess().Update(objs);
        }

        /// <summary>
        ///  获取单一对象
        /// </summary>
        /// <param name="accountid"></param>
        /// <returns></returns>
        public CtrlAccount GetCtrlAccount(string accountid)
        {
            return GetAccess().GetCtrlAccount(accountid);
        }

        /// <summary>
        ///  是否包含相同的CtrlAccount
        /// </summary>
        /// <param name="accountid"></param>
        /// <returns></returns>
        public bool Contains(string accountid)
        {
            return GetAccess().Contains(accountid);
        }

        /// <summary>
        ///  获取全部
        /// </summary>
        /// <returns></returns>
        public CtrlAccountCollection GetCtrlAccounts()
        {
            return GetAccess().GetCtrlAccounts();
        }

        #endregion

    }
}
