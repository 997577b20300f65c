namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>How an inspection decides (column ItestRule); 1, every item must pass, is what the screens set by default.</summary>
    public enum EnumQTRule
    {
        AllPass = 1,
        ALL_PASS = AllPass,
        A = AllPass,
        AllRule = AllPass,
        ExamineByItem = AllPass,
        // the rule the routing change screen sets by default
        value1 = 2,
    }
}
