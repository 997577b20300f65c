namespace UFIDA.U8.Portal.MTC.Common
{
    /// <summary>
    /// How a filter condition compares: in or not in a set, a title like or equal to a text, or a fixed comparison
    /// (CustomSel) that the condition itself defines.
    /// </summary>
    public enum FilterOperateEnum
    {
        Contains,
        NotContains,
        Like,
        FitToNumber,
        CustomSel
    }
}
