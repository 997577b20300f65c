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
    }
}
