namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>
    /// For a floating conversion rate, what a changed quantity recomputes (parameter ChgBenchmark):
    /// 0 the rate (from the main and the auxiliary quantity), 1 the other quantity (by the rate).
    /// </summary>
    public enum EnumChgBenchmark
    {
        First = 0,
        AuxQty = First,
        TransRate = First,
        CompUnit = 1,
        Count = CompUnit,
        TransMeasureUnit = CompUnit,
        // as the forecast lines name them: the rate (from the auxiliary quantity), the main unit's quantity
        AuxUnit = First,
        MainUnit = CompUnit,
    }
}
