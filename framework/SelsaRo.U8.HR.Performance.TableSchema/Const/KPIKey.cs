namespace SelsaRo.U8.HR.Performance.TableSchema.Const
{
    /// <summary>
    /// The appraiser relations a plan's read rights are given for, as bits of the same values as the
    /// permission roles (RoleType).
    /// </summary>
    public enum KPIKey
    {
        IndSuperiorPower = 2,
        SuperiorPower = 4,
        HomopolarityPower = 8,
        Self = 16,
        JuniorPower = 32,
        JobClientPower = 64
    }
}
