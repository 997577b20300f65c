namespace SelsaRo.U8.HR.Common.DataType
{
    /// <summary>A key (GUID) field value, as text.</summary>
    public class GuidEX : StringEX
    {
        public GuidEX()
        {
        }

        public GuidEX(string value) : base(value)
        {
        }
    }
}
