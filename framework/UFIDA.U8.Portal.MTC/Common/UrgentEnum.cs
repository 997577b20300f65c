namespace UFIDA.U8.Portal.MTC.Common
{
    /// <summary>
    /// MessageDialog casts the urgency combo's index to this enum, so the members must keep the
    /// combo's order: High, Normal, Lower.
    /// </summary>
    public enum UrgentEnum
    {
        High,
        Normal,
        Lower
    }
}
