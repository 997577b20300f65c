/*
 * Issues a permission token for a user only after checking that the user ID exists as cpsn_num in
 * hr_hi_person.
 */
using System;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using ADODB;
namespace SelsaRo.U8.HR.Performance.BL.Popedom
{
    /// <summary>
    /// 量表权限管理
    /// </summary>
    public class PopedomManager
    {
        public PopedomManager() { }

        /// <summary>
        /// 产生权限令牌.
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="TableID"></param>
        /// <returns></returns>
        public PopedomToken GetToken(string UserID, GuidEX TableID)
        {
            PersistBroker pb = new PersistBroker();

            RecordsetClass Rs = null;
            // A null user ID or no matching person returns null, so callers must test the token;
            // TableID is passed on unchecked.
            if (Equals(UserID, null))
            {
                return null;
            }

            // The ID is trimmed and its quotes doubled for the query only; the token keeps the ID
            // as given.
            string sqlstr1 = "select cpsn_num from hr_hi_person where cpsn_num='" + UserID.Trim().Replace("'", "''") + "'";

            Rs = pb.Query(sqlstr1);
            if (Equals(null, Rs) || Rs.EOF)
            {//没有找到人
                return null;
            }
            return new PopedomToken(UserID, TableID);

        }
    }
}
