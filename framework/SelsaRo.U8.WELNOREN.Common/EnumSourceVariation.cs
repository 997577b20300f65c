namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>Where a recorded change of an order comes from; 1 is a document.</summary>
    public enum EnumSourceVariation
    {
        SourceBill = 1,
    }
}
