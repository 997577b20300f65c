namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>Whether a line of the availability (ATP) query supplies or demands.</summary>
    public enum EnumSupplyDemand
    {
        Supply = 1,
        Demand = 2,
        // as the MPS queries name them
        供给 = Supply,
        需求 = Demand,
    }
}
