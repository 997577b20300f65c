namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The module a change of an order is recorded for.</summary>
    public enum EnumMomType
    {
        Sf = 1,
    }
}
