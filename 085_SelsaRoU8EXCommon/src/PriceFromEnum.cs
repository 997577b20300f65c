namespace SelsaRo.U8.EX.Common
{
    /// <summary>
    /// Where a price is taken from; the numeric values are fixed, so do not reorder them.
    /// </summary>
    public enum PriceFromEnum
    {
        Quotation = 0,
        Order = 1,
        Consignment = 2,
        Invoice = 3,

        // The price option iPriceFrom names the same values by whose price an inquiry takes (0: the
        // inventory's own price).
        CustomerPrice = 1,
        CustomerClassPrice = 2,
        AreaControl = 3
    }
}
