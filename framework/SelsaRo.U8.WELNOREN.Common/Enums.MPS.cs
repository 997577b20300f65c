namespace SelsaRo.U8.WELNOREN.Common
{
    // The enums of the MPS and MRP screens, entities and data access (stored as tinyint columns
    // of the mps_* tables). Members are those the code names; several names of one member are
    // the names different screens give it.

    /// <summary>How a forecast line is spread over the periods of its time bucket (AvgType).</summary>
    public enum EnumAvgType
    {
        无 = 0,
        平均分配 = 1,
        期间比率分解 = 2,
    }

    /// <summary>How a spread forecast quantity is rounded (AvgRounded).</summary>
    public enum EnumAvgRounded
    {
        四舍五入 = 0,
        进位 = 1,
        舍位 = 2,
    }

    /// <summary>The demand a time fence line takes in its period (DemOrgType); Undefined when none is chosen.</summary>
    public enum EnumDemOrgType
    {
        Undefined = 0,
        NON = Undefined,
        Forecast = 1,
        Order = 2,
        ForecastAndOrder = 3,
    }

    /// <summary>
    /// The kind of a time bucket line (TbType): a number of days (Days), a week from a start day
    /// (StartLoc), or a month; the screens and rules name the first two in several ways.
    /// </summary>
    public enum EnumTbType
    {
        DAY = 1,
        Plan = DAY,
        WEEK = 2,
        Cumulative = WEEK,
        FixCHIP = WEEK,
        MONTH = 3,
    }

    /// <summary>The day a week line of a time bucket starts on (StartLoc); NON (Start) for the other lines.</summary>
    public enum EnumTbLoc
    {
        NON = 0,
        Start = NON,
        Monday = 1,
        Tuesday = 2,
        Wednesday = 3,
        Thursday = 4,
        Friday = 5,
        Saturday = 6,
        Sunday = 7,
    }

    /// <summary>Which of two time fences wins where they overlap (TFPrioty).</summary>
    public enum EnumTFPrioty
    {
        Project = 0,
        Inventory = 1,
    }

    /// <summary>Which on-hand stock a plan starts from (OpeningStock).</summary>
    public enum EnumOpeningStock
    {
        Current = 0,
        Available = 1,
    }

    /// <summary>The attributes of an item (bit flags of InvAttr).</summary>
    public enum EnumPartAttribute
    {
        enmPartAttriPurchase = 1,
        enmPartAttriManufacture = 2,
        enmPartAttriSubContact = 4,
        enmPartAttriPlan = 8,
    }

    /// <summary>An item's attribute as the schedule queries show it (InvAttr).</summary>
    public enum EnumPartType
    {
        Purchase = 1,
        Wipin = 2,
        SubContact = 4,
        Plan = 8,
        // a part's attribute as the BOM screens show it (the InvAttr code of the BOM queries)
        BUY = Purchase, PLAN = Plan,
        OutSource = 2, OUTSOURCE = OutSource, Subcontract = OutSource,
        SelfMade = 3, MPS_MO = SelfMade, MOM = SelfMade, SELF = SelfMade,
        OptionClass = 4, OPTION = OptionClass,
        PTO = 5, Package = PTO,
        ATO = 6, Phantom = ATO,
    }

    /// <summary>How an item's demand is traced (its restraint rule).</summary>
    public enum EnumInventoryTraceType
    {
        Inventory = 0,
        NoWip = 1,
        SellChain = 2,
        Routing = 3,
    }

    /// <summary>The kind of a schedule line (DemType of mps_schedule): demands, then supplies.</summary>
    public enum EnumDemType
    {
        None = 0,
        Order = 1,
        SaleOrder = Order,
        ForeCastDoc = 2,
        ForeCast = 3,
        Mps = 4,
        Part = 5,
        Po = 6,
        Ppi = 7,
        PpDoc = 8,
        Out = 9,
        产成品预计毛需求 = 10,
        在制投料 = 11,
        ProductOrder = 12,
        ProductLine = ProductOrder,
        SubmitOrder = 13,
        OutSource = SubmitOrder,
        计划订单 = 14,
        ExternalSO = 15,
        ExternalQO = 16,
        InTransfer = 17,
        OutInvDisposal = 19,
    }

    /// <summary>How a schedule line stands against its demand date.</summary>
    public enum EnumScheduleStatus
    {
        None = 0,
        无效 = None,
        Old = 1,
        Ontime = 2,
        Rush = 3,
        NoKeepDoc = 4,
        CantKeeped = 5,
        Keeped = 6,
        NoKeeped = 7,
    }

    /// <summary>Which schedule a query reads: the current plan's, or the backup of the last run.</summary>
    public enum EnumScheduleVersion
    {
        Solution = 1,
        SCH = Solution, 正式版 = Solution, _Input = Solution, NewVersion = Solution, NormalSchedule = Solution, Proto = Solution, Retail = Solution, MDP = Solution,
        Backup = 2,
        BAK = Backup, 备份版 = Backup, _update = Backup, HistoryVersion = Backup, TempSchedule = Backup, Factory = Backup,
    }

    /// <summary>The product a DAC names its SQL command module by.</summary>
    public enum EnumProduct
    {
        MPS = 1,
        MRP = 2,
    }

    /// <summary>Whether a schedule line replaces or is replaced by another (ReplaceRelFlag).</summary>
    public enum EnumMpReplace
    {
        Replace = 1,
        替换 = Replace,
        被替换 = 2,
    }

    /// <summary>Whether a schedule line was entered by hand (ManualFlag).</summary>
    public enum EnumMPManual
    {
        Auto = 0,
        否 = Auto,
        是 = 1,
    }

    /// <summary>
    /// The sources of supply: 1 to 7 the sources an ATP rule counts (its option SupplyMO, ...,
    /// named after the members, so these have one name each), then the other supply documents
    /// the pegging query shows.
    /// </summary>
    public enum EnumSupplySource
    {
        MO = 1,
        SU = 2,
        PU = 3,
        RQ = 4,
        FP = 5,
        MP = 6,
        Onh = 7,
        PlanOrder = 8,
        SO = 9,
        PurchasePlan = 10,
        ProductOrderExtern = 11,
    }

    /// <summary>
    /// The sources of demand: 1 to 6 the sources an ATP rule counts (its option DemandSO, ...,
    /// named after the members, so these have one name each), then the demands the pegging query shows.
    /// </summary>
    public enum EnumDemandSource
    {
        SO = 1,
        EX = 2,
        MO = 3,
        SU = 4,
        MP = 5,
        OH = 6,
        SalesOrder = 7,
        UnpegDemand = 8,
    }

    /// <summary>The document kind of a pegged demand.</summary>
    public enum EnumDemDocType
    {
        SalesOrder = 1,
        SO = SalesOrder,
        QO = 2,
        IPO = 3,
        PlanOrder = 4,
        InnerAssemblyPln = 5,
        ExternalPlanOrder = 6,
    }

    /// <summary>The kind of a planned order.</summary>
    public enum EnumPlanOrderType
    {
        MPS = 1,
        IPO = 3,
        IPOAdjust = 8,
    }

    /// <summary>How a schedule query groups its lines: by sales order or by item, with or without periods.</summary>
    public enum EnumMpsScheduleQueryType
    {
        _PureSONo = 0,
        MP = _PureSONo,
        _SoTimeBucket = 1,
        TB = _SoTimeBucket,
    }

    /// <summary>The kind of an order a demand names.</summary>
    public enum EnumOrderType
    {
        SaleOrder = 1,
        PlanSO = 2,
    }

    /// <summary>A reason's type: the one that sets a demand's priority.</summary>
    public enum EnumSOPri
    {
        DEMAND_PRIORITY = 1,
    }

    /// <summary>The demand and supply sources a plan's DSType holds, one bit each, from MO on.</summary>
    public enum EnumMPDSType
    {
        MO = 0,
        SU = 1,
        RQ = 2,
        PU = 3,
        FP = 4,
        MP = 5,
        OH = 6,
    }

    /// <summary>The order kind a supply and demand query starts from (SoType).</summary>
    public enum EnumMoSoType
    {
        None = 0,
        SO = 1,
        TrdSo = 2,
    }

    /// <summary>How an item's units convert (the unit group's type).</summary>
    public enum EnumGroupType
    {
        SingleUnit = 0,
        FixedUnit = 1,
        MultiUnit = 2,
    }

    /// <summary>The supply documents the pegging query names apart from the planned supplies (its document type codes).</summary>
    public enum EnumMPSSupplySource
    {
        MO = 1,
        SO = 2,
    }

    /// <summary>The demands the pegging query names by document type code, after the supply types 1 to 8.</summary>
    public enum EnumMPSDemandSource
    {
        SalesOrder = 9,
        UnpegDemand = 10,
    }

    /// <summary>How an external document's code is shown in the demand source query.</summary>
    public enum EnumDocExpCode
    {
        None = 0,
    }

    /// <summary>The head columns of a sales order's schedule, and the keys its load takes.</summary>
    public static class EnumScheduleHead
    {
        public const string SoType = "SoType";
        public const string SoCode = "SoCode";
        public const string MpsFlag = "MpsFlag";
        public const string ProjectId = "ProjectId";
    }
}
