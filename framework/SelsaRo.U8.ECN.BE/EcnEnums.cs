namespace SelsaRo.U8.ECN.BE
{
    /// <summary>What an application line changes (column EcnType): a BOM or a routing.</summary>
    public enum EnumEcnType
    {
        Bom = 1,
        Routing = 2,
        // the lines the routing change screen (EC03002) takes
        ENUM_Modify = Routing,
    }

    /// <summary>Which document of its part an application line changes: none chosen, the standard one (by version), a substitute one (by identification code).</summary>
    public enum EnumType
    {
        ectUnState = 0,
        ecnStandard = 1,
        ecnAlter = 2,
    }
}
