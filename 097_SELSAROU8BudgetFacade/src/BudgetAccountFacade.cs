/*
 * Wraps BudgetAccountRules for budget accounts. Reads pass straight through, while Delete and
 * Update turn any exception into its message string. All calls go through one rules object, which
 * GetRules creates on first use.
 */
using System;

using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// BudgetAccount Facade
    /// </summary>
    public class BudgetAccountFacade : FacadeBase
    {
        /// <summary>
        /// Created lazily by GetRules and kept for the life of this facade, so every call uses the
        /// same rules instance and login data.
        /// </summary>
        private BudgetAccountRules mRules;

        /// <summary>
        /// 构造函数
        /// </summary>
        public BudgetAccountFacade(LoginData objLogin) : base(objLogin)
        {
        }

        #region 私有方法

        /// <summary>
        /// 得到规则类对象
        /// </summary>
        /// <returns></returns>
        private BudgetAccountRules GetRules()
        {
            if (mRules == null)
            {
                mRules = new BudgetAccountRules(this.GetLoginData(), null);
            }
            return mRules;
        }

        #endregion

        #region 业务操作方法

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="accountid"></param>
        /// <returns></returns>
        public string Delete(string accountid)
        {
            // Returns the literal "true" on success. Both handlers return the exception message,
            // so callers must compare the text to tell success from failure.
            try
            {

                GetRules().Delete(accountid);
                return "true";
            }
            catch (AppException ex)
            {
                return ex.Message;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }


        }

        /// <summary>
        /// 更新,并返回单个对象
        /// <param name="accountid">对象的标识</param>
        /// <param name="objsxml"></param>
        /// <returns></returns>
        /// </summary>
        public string Update(string accountid, string objsxml)
        {
            try
            {
                // The XML is read into a collection and saved as a whole. The return value is then
                // fetched again by accountid, so it shows the stored state after the update, not
                // the submitted XML.
                BudgetAccountCollection dic = new BudgetAccountCollection();
                dic.ReadXml(objsxml);
                GetRules().Update(dic);
                return GetBudgetAccountXml(accountid);
            }
            catch (AppException ex)
            {
                return ex.Message;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

        }

        /// <summary>
        /// 根据Accountid获取对象
        /// </summary>
        /// <param name="accountid"></param>
        /// <returns></returns>
        public BudgetAccount GetBudgetAccount(string accountid)
        {
            // Unlike Delete and Update, this method lets exceptions from the rules object reach
            // the caller.
            return GetRules().GetBudgetAccount(accountid);
        }

        /// <summary>
        /// 取得对象集合
        /// </summary>
        /// <returns></returns>
        public BudgetAccountCollection GetBudgetAccounts()
        {
            return GetRules().GetBudgetAccounts();
        }

        /// <summary>
        /// 取得单个对象的XML
        /// </summary>
        /// <param name="accountid"></param>
        /// <returns></returns>
        public String GetBudgetAccountXml(string accountid)
        {
            // A one-item collection is built so its GetXml produces the same format as the full
            // list.
            BudgetAccountCollection accounts = new BudgetAccountCollection();
            accounts.Add(GetRules().GetBudgetAccount(accountid));
            return accounts.GetXml();
        }

        /// <summary>
        /// 是否含有标识为accountid的对象
        /// </summary>
        /// <param name="accountid"></param>
        /// <returns></returns>
        public bool Contains(string accountid)
        {
            return GetRules().Contains(accountid);
        }

        #endregion
    }
}
