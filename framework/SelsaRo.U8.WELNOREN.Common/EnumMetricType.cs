namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The unit group of an inventory: a single unit, a fixed rate, a floating rate (EnumInvGroupType).</summary>
    public enum EnumMetricType
    {
        Single = 0,
        Fixed = 1,
        Float = 2,
        // as the batch BOM process names them: no auxiliary unit, an auxiliary unit whose rate the line sets
        RECORD_INACTIVE = Single,
        RECORD_ACTIVE = Float,
    }
}
