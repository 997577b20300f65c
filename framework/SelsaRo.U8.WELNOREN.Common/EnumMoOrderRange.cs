namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The orders a routing generation takes (condition Type); the screen shows it by value.</summary>
    public enum EnumMoOrderRange
    {
    }
}
