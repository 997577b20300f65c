namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>How a demand is supplied (column SupplyType): made, bought, or made outside (subcontracted).</summary>
    public enum EnumSupplyType
    {
        Production = 1,
        Purchase = 2,
        OutSource = 3,
        Sub = OutSource,
        // as the MPS entities name them
        Internal = Production, MakeType = Production, PurchaseType = Purchase, SubcontracingType = OutSource,
    }
}
