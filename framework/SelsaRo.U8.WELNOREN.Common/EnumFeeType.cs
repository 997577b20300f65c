namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>How a resource's work is charged (column FeeType); 1, as a fee on its hours, is the screens' default and counts in an operation's work hours.</summary>
    public enum EnumFeeType
    {
        Fee = 1,
        WATING_ONE = Fee,
        emFeeByTime = Fee,
        FOperationQty = Fee,
        ByRes = Fee,
        NoCount = Fee,
        // the fee type the routing change screen sets by default
        BaseType = Fee,
    }
}
