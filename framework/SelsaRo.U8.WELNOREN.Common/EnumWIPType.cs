namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>
    /// How a component is supplied to the order (column WIPType): 1 backflushed on receipt, 2
    /// backflushed, 3 issued, 4 rework, 5 outsourced; the values are those of EnumMoComponentSupplyType.
    /// </summary>
    public enum EnumWIPType
    {
        NoReserve = 0,
        EnumWIPTypeInQty = 1,
        倒冲件 = 2,
        其他 = 3,
        返工 = 4,
        委外件 = 5,
        // as the BOM entities name them: backflushed at the operation, issued, phantom
        Push = 倒冲件, TrackByFV = 倒冲件,
        PushOp = 其他, TrackByCategory = 其他, AssembleMaterial = 其他,
        Virtual = 委外件, FeedPoint = 委外件,
        Other = 其他, RePlan = 返工,
        None = NoReserve,
    }
}
