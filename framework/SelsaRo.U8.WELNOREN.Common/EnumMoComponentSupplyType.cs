namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>
    /// The default supply of an order's components (column WIPType of the order line), in the
    /// values of EnumWIPType: 1 backflushed on receipt, 2 from the supplying (EP) warehouse, 3 issued,
    /// 5 from the supply warehouse.
    /// </summary>
    public enum EnumMoComponentSupplyType
    {
        None = 0,
        VT_WIPNone = None,
        WIP = 1,
        EumSupplyEP = 2,
        PushBill = 3,
        EumSupplyWarehouse = 5,
    }
}
