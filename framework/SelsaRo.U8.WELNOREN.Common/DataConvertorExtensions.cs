namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The conversions of DataConvertor that the entities call on a value itself.</summary>
    public static class DataConvertorExtensions
    {
        /// <summary>1 for true, 0 for false (a chosen option stored as a number).</summary>
        public static int ToInt32(this bool value)
        {
            return value ? 1 : 0;
        }

        /// <summary>The value as a decimal; null and DBNull give 0.</summary>
        public static decimal ToDecimal(this object value)
        {
            return DataConvertor.ToDecimal(value);
        }

        /// <summary>The value as a flag; null and DBNull give false.</summary>
        public static bool ToBoolean(this object value)
        {
            return DataConvertor.ToBoolean(value);
        }

        /// <summary>Rounds half away from zero to the scale, as DataConvertor.Round.</summary>
        public static decimal Round(this decimal value, int decimals)
        {
            return DataConvertor.Round(value, decimals);
        }
    }
}
