namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>Which date an order's operation plan is scheduled from: 1 its earliest (forward), 2 its latest (backward).</summary>
    public enum EnumScheduleOpPlanDate
    {
        EarliestDate = 1,
        LatestDate = 2,
    }
}
