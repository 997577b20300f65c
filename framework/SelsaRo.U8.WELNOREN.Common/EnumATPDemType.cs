namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The kind of a demand or supply line of the availability (ATP) query.</summary>
    public enum EnumATPDemType
    {
        MPSPlanOrder = 1,
        MO = 2,
        MO_Outer = 3,
        CheckMO = 4,
        Co = 5,
        QC = 6,
        Rework = 7,
        RTC = 8,
        Operation = 9,
        PUR = 10,
    }
}
