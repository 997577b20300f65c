namespace SelsaRo.U8.WELNOREN.Common
{
    // The enums of the manufacturing modules that executors, screens and entities name. 042's
    // display service finds each by its name (EnumDisplayType) in this assembly and namespace, and
    // its texts by member name in EnumResource.xml. Members are those the code names; a module
    // adds the members its own code names.

    /// <summary>How a document number is made: from the numbering formula, or typed by the user.</summary>
    public enum EnumAutoDocNoType
    {
        Auto = 0,
        Manual = 1,
    }

    /// <summary>The catalog a BOM belongs to.</summary>
    public enum EnumBOMCatalogType
    {
        UseCatalog = 1,
        RemBOM = 2,
    }

    /// <summary>Sales order kind of a demand.</summary>
    public enum EnumSoType
    {
        EnumNormal = 1,
        EnumForeign = 2,
    }

    public enum EnumPlanType { }

    public enum EnumStateProcessType { }

    public enum EnumBomState { }

    public enum EnumMoOrder { }

    public enum EnumPType { }

    public enum EnumVariationMode { }

    public enum EnumVariationStatus { }

    public enum EnumWorkHrNoteStyle { }

    public enum EnumMOSelType { }

    public enum EnumEntityRemoverType { }
}
