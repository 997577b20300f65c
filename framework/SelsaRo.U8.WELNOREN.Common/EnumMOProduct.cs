namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>Which components an issue screen lists: all, those of the main product, or the by-products.</summary>
    public enum EnumMOProduct
    {
        ALL = 0,
        Product = 1,
        ByProduct = 2,
    }
}
