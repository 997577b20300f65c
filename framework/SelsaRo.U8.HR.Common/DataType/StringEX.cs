/*
 * Holds a plain text field value; the base class keeps null until set, and Value reads that as
 * empty.
 */
namespace SelsaRo.U8.HR.Common.DataType
{
    /// <summary>A text field value.</summary>
    public class StringEX : ExtendDataType
    {
        public StringEX()
        {
        }

        public StringEX(string value) : base(value)
        {
        }
    }
}
