namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The sales document an order line was made for (column SoType): 3 an export (foreign trade) order.</summary>
    public enum SoTypes
    {
        Amortsale = 3,
    }
}
