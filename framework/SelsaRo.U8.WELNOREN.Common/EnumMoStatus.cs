namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>Where an order line generated from a plan started (column OrgStatus): 1 planned.</summary>
    public enum EnumMoStatus
    {
        PLAN = 1,
    }
}
