using System;

namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>
    /// Converts the values of data rows, task values and service results: null and DBNull give the
    /// type's empty value (0, false, "", DateTime.MinValue) instead of throwing.
    /// </summary>
    public sealed class DataConvertor
    {
        private DataConvertor() { }

        private static bool __IsEmpty(object value)
        {
            return value == null || value is DBNull;
        }

        public static string ToString(object value)
        {
            return __IsEmpty(value) ? string.Empty : value.ToString();
        }

        public static int ToInt32(object value)
        {
            return __IsEmpty(value) ? 0 : Convert.ToInt32(value);
        }

        public static short ToInt16(object value)
        {
            return __IsEmpty(value) ? (short)0 : Convert.ToInt16(value);
        }

        public static byte ToByte(object value)
        {
            return __IsEmpty(value) ? (byte)0 : Convert.ToByte(value);
        }

        public static sbyte ToSByte(object value)
        {
            return __IsEmpty(value) ? (sbyte)0 : Convert.ToSByte(value);
        }

        public static decimal ToDecimal(object value)
        {
            return __IsEmpty(value) ? 0m : Convert.ToDecimal(value);
        }

        public static bool ToBoolean(object value)
        {
            return !__IsEmpty(value) && Convert.ToBoolean(value);
        }

        public static DateTime ToDateTime(object value)
        {
            return __IsEmpty(value) ? DateTime.MinValue : Convert.ToDateTime(value);
        }

        /// <summary>Rounds half away from zero to the given number of decimals (a quantity's scale).</summary>
        public static decimal Round(decimal value, int decimals)
        {
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        }
    }
}
