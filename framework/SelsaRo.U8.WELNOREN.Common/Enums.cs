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
        // as the MO screens name them: generated (automatic, by the registered rule), typed by
        // the user, or the number the imported document carries (Type4)
        AutoGen = Auto,
        AutoDocNo = Auto,
        RegistType = Auto,
        Handwork = Manual,
        UserDefined = Manual,
        Type4 = 4,
        // as the shop-floor facades name the generated number of their documents
        SF = Auto,
        WorkHrNote = Auto,
    }

    /// <summary>The catalog a BOM belongs to.</summary>
    public enum EnumBOMCatalogType
    {
        UseCatalog = 1,
        RemBOM = 2,
        // the BOM of an order line as the MO screens name it: none chosen, the standard one (as
        // specified), a substitute one (as related)
        Default = 0,
        Standard = UseCatalog,
        BOM = UseCatalog,
        VererType_Specific = UseCatalog,
        Substitute = RemBOM,
        VererType_Releted = RemBOM,
        // as the BOM screens name them
        BomVersion = UseCatalog,
        Substitutes = RemBOM,
        SpBOMStandardBom = UseCatalog,
        StandardBOM = UseCatalog,
        eBOMNormal = UseCatalog,
        SerialBom = UseCatalog,
        SubstituteBOM = RemBOM,
        STANDARD_BOM = UseCatalog,
        // the BOM of a make-to-order (manufacturing) line
        ManufacturingBOM = 3,
        SpBOMSubstitutable = RemBOM,
    }

    /// <summary>Sales order kind of a demand.</summary>
    public enum EnumSoType
    {
        EnumNormal = 1,
        EnumForeign = 2,
        // as the MO screens name them: no sales order, a sales order, a foreign trade order
        Null = 0,
        VT_None = Null,
        SA = EnumNormal,
        MASales = EnumNormal,
        VT_SalesOrder = EnumNormal,
        WS = EnumForeign,
        TrdOrder = EnumForeign,
        VT_MachiningTrdSo = EnumForeign,
        // as the MPS/MRP code names the demand a plan line is traced to: a sales order line (MPS)
        // or a whole order (MTD), a foreign trade order line (PlanTOD) or order (MOD), a demand code (DRP)
        None = Null, _None = Null,
        MPS = EnumNormal, _MPS = EnumNormal, Customer = EnumNormal, InsideSellType = EnumNormal,
        PlanTOD = EnumForeign, _MRP = EnumForeign, OutSideSellType = EnumForeign,
        MTD = 3, SellPlanType = MTD,
        MOD = 4, ProductOrderType = MOD,
        DRP = 5, DemandType = DRP, NeedInvoice = DRP,
        ForecastType = 6,
    }

    /// <summary>
    /// The plan a project, parameter set, forecast or plan code belongs to (PType, MpsFlag,
    /// PlanType): 1 the master production schedule, 2 material requirements planning; the
    /// MPS and MRP screens name the two in several ways.
    /// </summary>
    public enum EnumPlanType
    {
        MPS = 1,
        MRP = 2,
        _MPS = MPS, Mps = MPS, MPSPlan = MPS, mpsPlan = MPS, PE_MPS = MPS, BillMPS = MPS, ProductPlan = MPS, MaterialPlan = MPS, 物料需求计划 = MPS,
        _MRP = MRP, Mrp = MRP, MRPPlan = MRP, mrpPlan = MRP, PE_MRP = MRP, BillMRP = MRP, SalePlan = MRP, ProduationPlan = MRP, 独立需求的除外计划 = MRP, SAP = MRP,
    }

    /// <summary>A state change of a routing (or BOM): publish, withdraw, stop, restore.</summary>
    public enum EnumStateProcessType
    {
        Auditing = 1,
        Unauditing = 2,
        Disuse = 3,
        Unabate = 4,
        // as the BOM state process names them
        SpBOMAuditing = Auditing,
        SpBOMUnauditing = Unauditing,
        SpBOMDisuse = Disuse,
        SpBOMUnabate = Unabate,
        eSPT_AssessApproveBom = Auditing,
        eSPT_CancelApproveBom = Unauditing,
        eSPT_AbandonBom = Disuse,
        eSPT_ReuseBom = Unabate,
    }

    /// <summary>
    /// The state of a BOM (column Status): 1 new, 3 released (audited, in use), 4 closed; the BOM
    /// screens and facades name them in several ways. Disuse (0) is no state: a state left out of a
    /// selection.
    /// </summary>
    public enum EnumBomState
    {
        Disuse = 0,
        Created = 1,
        New = Created, NAStatus = Created, SpBOMInEdit = Created,
        Checked = 3,
        Releast = Checked, Audit = Checked, Auditing = Checked, BomAbate = Checked, StateInUse = Checked,
        SpBOMApproved = Checked, OPStatus = Checked, FileToDelete = Checked,
        Closed = 4,
        CLStatus = Closed, FreezeActive = Closed, Abate = Closed, BomAudit = Closed, StateAudit = Closed, SpBOMClosed = Closed,
    }

    /// <summary>
    /// The kind of production order a routing belongs to: 1 a production order, 2 a rework order;
    /// the routing's navigation and loads name it in several ways.
    /// </summary>
    public enum EnumMoOrder
    {
        MO = 1,
        Mo = MO,
        MO_DOCCODE = MO,
        Process = MO,
        GroupByMoCode = MO,
        ForSchedule = MO,
        OPSEQ = MO,
        MoRoutingID = MO,
        What = MO,
        When = MO,
        GCRep = 2,
        // a rework order (MO class 3), as the MO screens show it
        ReWork = GCRep,
        enumMoOrder = GCRep,
    }

    public enum EnumPType { }

    /// <summary>The unit of an inventory's shelf life (column MassUnit).</summary>
    public enum EnumMassUnit { }

    /// <summary>How an order was changed, as its change history records it.</summary>
    public enum EnumVariationMode
    {
        Add = 1,
        Modify = 2,
        Adjust = 3,
        Process = 4,
        BUSSINESS = 5,
        // as the MO screens record it: an ordinary change, the first one, a change applied from
        // a request, by hand, of both the order and its components
        NormalMO = 0,
        O = NormalMO,
        初次 = Add,
        ApplyModify = 6,
        Manual = 7,
        Both = 8,
        // as the BOM facades record it: a change of the BOM alone, an ordinary one
        BomOnly = 9,
        Standard = NormalMO,
    }

    /// <summary>What an order's recorded change concerns.</summary>
    public enum EnumVariationStatus
    {
        MO = 1,
        Confirmed = 2,
        PUBLISHED = 3,
        Resort = 4,
        // as the MO screens record it: lines deleted (D), the whole order deleted (DF), ...
        D = 5,
        Deleted = D,
        DF = 6,
        Modify = 7,
        Close = 8,
        计划数量变更 = 9,
        InProcess = 10,
        Unfinish = 11,
        CheckedOut = 12,
        NoAudit = 13,
        // a BOM added, deleted or changed, as the BOM facades record it
        EnumVariationStatusAdd = 14,
        Insert = EnumVariationStatusAdd,
        EnumVariationStatusDelete = D,
        Delete = D,
        EnumVariationStatusModify = Modify,
    }

    /// <summary>
    /// Which rows of a work-hour note are read: 1 its totals (the notes' own navigation), 2 its
    /// details as well, numbered per total.
    /// </summary>
    public enum EnumWorkHrNoteStyle
    {
        OrgTotal = 1,
        FeeItemOnly = OrgTotal,
        ByMoRoutingRef = OrgTotal,
        WorkNote = 2,
        LoadBothDetail = WorkNote,
    }

    public enum EnumMOSelType
    {
        UnClosedMO = 1,
    }

    /// <summary>The archive an entity remover clears the references of.</summary>
    public enum EnumEntityRemoverType
    {
        WorkCenter = 1,
        WorkShift = 2,
        Resource = 3,
        Operation = 4,
        It_SF_Operation = Operation,
        PRouting = 5,
        MoRouting = 6,
        EntityRemoverType_MoRouting = MoRouting,
        MoType = 7,
        MOType = MoType,
        PartProLine = 8,
        TimeFence = 9,
        TimeBucket = 10,
        ForecaseVersion_Remove = 11,
    }
}
