namespace SelsaRo.U8.EX.Framework.SystemInfo.SystemOption
{
    /// <summary>
    /// The floating conversion rate rule (option iFloatRateRule): when the quantity changes, keep the
    /// quantity and work out the second quantity first.
    /// </summary>
    public enum RepectiveType
    {
        ByQuantityFirst = 0
    }
}
