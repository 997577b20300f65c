namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>How an order's operation dates are set: 1 by the system's convention (scheduled from the order).</summary>
    public enum EnumDataModifyType
    {
        BySystemConvention = 1,
    }
}
