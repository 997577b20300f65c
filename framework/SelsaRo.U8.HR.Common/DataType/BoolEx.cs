namespace SelsaRo.U8.HR.Common.DataType
{
    /// <summary>A yes/no field value, as "True" or "False".</summary>
    public class BoolEx : ExtendDataType
    {
        public BoolEx()
        {
        }

        public BoolEx(bool value) : base(value.ToString())
        {
        }

        /// <summary>"1"/"0" (as a bit column reads) become "True"/"False"; other text is kept.</summary>
        public BoolEx(string value) : base(value == "1" ? bool.TrueString : value == "0" ? bool.FalseString : value)
        {
        }
    }
}
