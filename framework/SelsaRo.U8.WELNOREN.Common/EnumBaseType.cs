namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>What a resource's work hours are counted on (column BaseType); 1, the quantity, scales with the order quantity and is the screens' default.</summary>
    public enum EnumBaseType
    {
        ByQuantity = 1,
        BaseQtyN = ByQuantity,
        DEGREE = ByQuantity,
        emDirectResourceByQty = ByQuantity,
    }
}
