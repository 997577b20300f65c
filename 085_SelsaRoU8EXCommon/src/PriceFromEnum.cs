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
        Invoice = 3
    }
}
