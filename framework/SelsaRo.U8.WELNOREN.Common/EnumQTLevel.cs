namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The inspection level of AQL sampling (column QtLevel); 2, general level II, is what the screens set by default.</summary>
    public enum EnumQTLevel
    {
        II = 2,
        GENERAL = II,
        SpecialIIInsp = II,
        A = II,
        QuasiTwo = II,
        // the level the routing change screen sets by default
        value1 = II,
    }
}
