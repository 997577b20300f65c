namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The document a demand of an order line comes from (column SoType of the demand): a sales order, an assembly order, an order.</summary>
    public enum EnumErpSOType
    {
        SOM = 1,
        ASS = 3,
        MO = 5,
    }
}
