/*
 * Holds an integer field value as text, written in the invariant culture so any locale reads it
 * alike.
 */
using System.Globalization;

namespace SelsaRo.U8.HR.Common.DataType
{
    /// <summary>An integer field value, as text.</summary>
    public class LongEx : ExtendDataType
    {
        /// <summary>
        /// Left unset, Value reads "" and IsNull stays true.
        /// </summary>
        public LongEx()
        {
        }

        public LongEx(long value) : base(value.ToString(CultureInfo.InvariantCulture))
        {
        }
    }
}
