namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The kind of a product routing (column RountingType): 1 standard, 2 substitute.</summary>
    public enum EnumRountingType
    {
        Standard = 1,
        StandardPRouting = Standard,
        enuStd = Standard,
        Routing = Standard,
        SubPRouting = 2,
        Substitute = SubPRouting,
        // as the engineering change screens name them
        ENUM_Standard = Standard,
        ENUM_Substitute = SubPRouting,
    }
}
