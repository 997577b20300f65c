namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The routing of an order line as the MO screens name it: none chosen, the standard one (as specified), a substitute one (as related).</summary>
    public enum EnumPRoutingCatalogType
    {
        Default = 0,
        PRouting = 1,
        VererType_Specific = PRouting,
        VererType_Releted = 2,
    }
}
