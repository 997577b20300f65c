/*
 * Finds the id of the undeleted accounting period in ufsystem.dbo.ua_period that belongs to the
 * session's Account and whose range contains the session's Date. Quotes in both values are doubled
 * before they go into the SQL, and the result is converted with DataChecker.ToInt.
 */
using System;
using System.Linq;
using UFIDA.U8.HR.Framework.DbAccess;

namespace UFIDA.U8.HR.Framework.Biz
{
    public class SysServer : BizBase
    {
        public int GetAccountPeriod()
        {
            IDbSession session = null;
            try
            {
                session = GetDbSession();
                session.Open();
                string account = this.UserSession.Account == null ? null : this.UserSession.Account.Replace("'", "''");
                string date = this.UserSession.Date == null ? null : this.UserSession.Date.Replace("'", "''");
                // {1} appears twice so the same date is tested against both dbegin and dend.
                string strSQL = string.Format("select iid from ufsystem.dbo.ua_period where cacc_id='{0}' and dbegin <= '{1}' and dend >= '{1}' and bisdelete =0", account, date);
                object obj = session.GetScalar(strSQL);
                return DataChecker.ToInt(obj);
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }
        }
    }
}
