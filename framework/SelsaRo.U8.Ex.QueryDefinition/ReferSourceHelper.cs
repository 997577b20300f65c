namespace SelsaRo.U8.Ex.QueryDefinition
{
    /// <summary>Reference sources that are no table: DateTimeSource picks a date.</summary>
    public static partial class ReferSourceHelper
    {
        public const string DateTimeSource = "DateTime";
    }
}
