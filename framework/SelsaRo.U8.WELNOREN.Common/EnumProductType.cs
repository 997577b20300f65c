namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>What a product line of an order is (column ProductType); 1 the main product.</summary>
    public enum EnumProductType
    {
        Normal = 1,
        主产品 = Normal,
        // a BOM component that is no byproduct, as the BOM entities name it
        Component = Normal,
        ByIn = Normal,
        _Joint = Normal,
        // a co-product line of a co-product BOM
        Co_prod = 2,
    }
}
