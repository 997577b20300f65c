/*
 * Converts between nullable database values and decimals: a null or DBNull value reads as zero,
 * and a zero decimal is written back as DBNull.
 */
using System;

namespace SelsaRo.U8.EX.Server.BusinessObject.Common
{
    public class Common
    {
        static public decimal ToDecimal(object v)
        {
            if (v != null && v != DBNull.Value)
            {
                return Convert.ToDecimal(v);
            }
            return 0;
        }

        static public object ZeroToNull(decimal v)
        {
            if (v != 0)
            {
                return v;
            }
            return DBNull.Value;
        }
    }
}
