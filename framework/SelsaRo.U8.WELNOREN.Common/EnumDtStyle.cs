namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The strictness of AQL sampling (column DtStyle); 1, normal, is what the screens set by default.</summary>
    public enum EnumDtStyle
    {
        Normal = 1,
        NONE = Normal,
        Conventional = Normal,
        NormalLevel = Normal,
        General = Normal,
        // the n-th style, as the routing change screen names them
        value0 = Normal,
    }
}
