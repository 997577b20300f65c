/*
 * Holds a number field value as text; a string passed in is stored exactly as given, with no
 * parsing.
 */
using System.Globalization;

namespace SelsaRo.U8.HR.Common.DataType
{
    /// <summary>A number field value, as text.</summary>
    public class DoubleEx : ExtendDataType
    {
        public DoubleEx()
        {
        }

        /// <summary>
        /// The invariant culture keeps the decimal point fixed: 1.5 becomes "1.5", never "1,5".
        /// </summary>
        public DoubleEx(double value) : base(value.ToString(CultureInfo.InvariantCulture))
        {
        }

        public DoubleEx(string value) : base(value)
        {
        }
    }
}
