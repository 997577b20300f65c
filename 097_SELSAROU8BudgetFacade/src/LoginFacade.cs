/*
 * Wraps one LoginAccess, created in the constructor, and forwards the login call and the session
 * queries to it. Each method catches any exception and rethrows it, so failures reach the caller
 * with their original exception type.
 */
using System;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Common.Data;
using System.Data;

namespace SELSARO.U8.Budget.Facade
{
    public class LoginFacade
    {
        private LoginAccess mLoginAccess;

        public LoginFacade()
        {
            this.mLoginAccess = new LoginAccess();
        }

        /// <summary>
        /// Passes an existing LoginData to LoginAccess, while the parameterless constructor builds
        /// a LoginAccess without one.
        /// </summary>
        public LoginFacade(LoginData data)
        {
            this.mLoginAccess = new LoginAccess(data);
        }

        /// <summary>
        /// Returns LoginAccess's bool result directly, with all eight string arguments passed
        /// through in the same order.
        /// </summary>
        public bool Login(string pSubId, string pAccId, string pYearId, string pUserId, string pPassword, string pDate, string cSrv,string cSerial)
        {
            try
            {
                return this.mLoginAccess.Login(pSubId,pAccId,pYearId,pUserId,pPassword,pDate,cSrv,cSerial);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        public LoginData GetLoginData()
        {
            try
            {
                return this.mLoginAccess.GetLoginData();
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        public string GetShareString()
        {
            try
            {
                return mLoginAccess.GetShareString();
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        public DataSet GetYearListByAccountID()
        {
            try
            {
                return mLoginAccess.GetYearListByAccountID();
            }
            catch (Exception err)
            {
                throw err;
            }
        }
    }
}
