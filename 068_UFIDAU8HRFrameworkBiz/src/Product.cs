/*
 * Reads account-level product settings through short-lived database sessions.
 */
using System;
using UFIDA.U8.HR.Framework.DbAccess;

namespace UFIDA.U8.HR.Framework.Biz
{
	public class Product:BizBase
	{
		public bool IsIntalled(string subId)
		{
			return true;
		}

        /// <summary>
        /// Reads the bJZ value stored under cSysId 'HM' in accInformation; the result is true only
        /// when that text equals "true" ignoring case, and any other text gives false.
        /// </summary>
        public bool IsJZ()
        {
            IDbSession s = null;
            try
            {
                s = GetDbSession();
                s.Open();
                string sql = string.Format("select cValue from accInformation where cSysId='HM' and cName='bJZ'");
                object o = s.GetScalar(sql);

                if (DataChecker.ToStr(o).ToLower() == "true")
                {
                    return true;
                }
                return false;
            }
            finally
            {
                if (s != null)
                {
                    s.Close();
                }
            }

        }

	}
}
