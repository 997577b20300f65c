namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The kind of demand an order line serves (column SoType); the screens show it by value.</summary>
    public enum EnumMQSoType
    {
        // no demand, or a sales order
        enumNone = 0,
        Enum_None = enumNone,
        Sales = 1,
        // as the MRP calculation screen names the orders it starts from (values 1 to 3 as chosen there)
        SO = Sales,
        MO = 2,
        OI = 3,
        PO = 4,
    }
}
