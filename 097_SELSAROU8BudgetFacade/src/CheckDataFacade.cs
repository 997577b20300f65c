/*
 * Runs base-archive checks for a scenario and organization through CheckDataRules, then copies the
 * rules object's ShareString onto this facade. Check and CheckWithResult let exceptions reach the
 * caller, while CheckWithResultHttp folds success and failure into one string.
 */
using System;

using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 基础数据检查。
    /// </summary>
    public class CheckDataFacade : FacadeBase
    {
        /// <summary>
        /// Created on first use and reused, so ShareString read after a call always comes from the
        /// rules object that ran that check.
        /// </summary>
        private CheckDataRules mRules;

        /// <summary>
        /// 构造函数，初始化相关登录信息。
        /// </summary>
        /// <param name="objLogin">登录对象</param>
        public CheckDataFacade(LoginData objLogin)
            : base(objLogin)
        {
        }

        #region 独有方法

        /// <summary>
        /// 得到业务规则对象。
        /// </summary>
        /// <returns></returns>
        private CheckDataRules GetRules()
        {
            if (mRules == null)
            {
                mRules = new CheckDataRules(GetLoginData(), null);
            }
            return mRules;
        }

        #endregion

        #region 业务操作方法

        /// <summary>
        /// 根据情景和单位检查基础档案。
        /// </summary>
        /// <param name="VersionCode"></param>
        /// <param name="OrganCode"></param>
        /// <returns></returns>
        public bool Check(string VersionCode, string OrganCode)
        {
            try
            {
                bool reslult = GetRules().Check(VersionCode, OrganCode);
                // Copied after the check so the facade exposes the ShareString this call produced.
                this.ShareString = GetRules().ShareString;
                return reslult;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 根据情景和单位检查基础档案
        /// </summary>
        /// <param name="VersionCode"></param>
        /// <param name="OrganCode">为""检查单位及下属单位</param>
        /// <returns></returns>
        public string CheckWithResult(string VersionCode, string OrganCode)
        {
            try
            {
                string result = GetRules().CheckWithResult(VersionCode, OrganCode);
                this.ShareString = GetRules().ShareString;
                return result;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 根据情景和单位检查基础档案
        /// </summary>
        /// <param name="VersionCode"></param>
        /// <param name="OrganCode">为""检查单位及下属单位</param>
        /// <returns></returns>
        public string CheckWithResultHttp(string VersionCode, string OrganCode)
        {
            try
            {
                string result = GetRules().CheckWithResult(VersionCode, OrganCode);
                this.ShareString = GetRules().ShareString;
                // An empty CheckErrorsByOrgan element means no errors were found and is reported
                // as "True". Any other result is returned as the error XML, and an exception
                // yields its message.
                if (result == "<CheckErrorsByOrgan></CheckErrorsByOrgan>")
                {
                    return true.ToString(); 
                }
                else
                {
                    return result;
                }
            }
            catch (Exception err)
            {
                return err.Message;
            }
        }
        #endregion

    }
}
