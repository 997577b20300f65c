using System;

namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>
    /// The values a typed column reads as when its cell is DBNull, and that clear the cell when written:
    /// numbers and dates their type's minimum, strings empty, flags false.
    /// </summary>
    public sealed class UFNull
    {
        public const decimal DecimalValue = decimal.MinValue;
        public const int IntValue = int.MinValue;
        public const int EnumValue = int.MinValue;
        public static readonly DateTime DateValue = DateTime.MinValue;
        public const string StringEmptyValue = "";
        public const bool BoolValue = false;
        public static readonly DBNull DBNullValue = DBNull.Value;

        private UFNull()
        {
        }
    }
}
