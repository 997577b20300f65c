namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The reference caches of the basic archives.</summary>
    public enum EnumBASRefType
    {
        Department,
        Inventory,
        InvFree,
        MetricUnit,
        PartsBom,
        QCheckProject,
        SalesOrder,
        Vendor,
        Warehouse,
        WorkCenter,
        Calendar,
        EcnGrade,
        EcnReason,
        Forecast,
        ForecastVersion,
        MoType,
        Operation,
        ProLine,
        Resource,
        SubPRouting,
        TimeBucket,
        TimeFence,
        WorkShift,
        UserDefine,
        User,
        Machine,
        Employee,
        Crule,
        // the references of the production orders
        Bom,
        Routing,
        Reason,
        ATPRule,
        TrdSalesOrder,
        // the references of the BOMs
        EcnApply,
        CommonPart,
        // the references of the MPS/MRP screens
        PlanCode,
        MpsPlanProject,
        EnumInventory = Inventory,
        Part = PartsBom,
        InvPart = PartsBom,
    }
}
