namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>
    /// The quantity an order is generated with from a sales order line: all that is left of it
    /// (cut by the part's lot sizes), or as the MPS planned it.
    /// </summary>
    public enum EnumMoGenQtyType
    {
        TotalQty = 1,
        ByMPS = 2,
    }
}
