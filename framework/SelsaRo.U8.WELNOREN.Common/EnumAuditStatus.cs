namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>Whether an order line has passed its audit (column AuditStatus).</summary>
    public enum EnumAuditStatus
    {
        NotAudit = 0,
        HasAudit = 1,
        // an engineering change application: 1 not submitted, 2 submitted, 3 audited
        ENUM_NoAudit = 1,
        ENUM_Submit = 2,
        ENUM_Audit = 3,
    }
}
