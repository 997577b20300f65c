namespace SelsaRo.U8.IM.Common
{
    /// <summary>The goods kinds of an invoice (cinvoicetypecode 1 and 2; 3 and 4 are the expense kinds).</summary>
    public enum InvoiceType
    {
        Ordinary = 1,
        SpecifyFor = 2
    }
}
