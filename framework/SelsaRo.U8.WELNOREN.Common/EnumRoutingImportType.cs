namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>What a work-hour note takes from its order's routing: 1 the routing alone (no steps), 2 the steps that are fee items.</summary>
    public enum EnumRoutingImportType
    {
        RoutingOnly = 1,
        FeeItemOnly = 2,
    }
}
