namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>Which routings a routing query lists: 1 all, 2 the process routings only, 3 the technical ones only (0: none chosen).</summary>
    public enum EnumRoutingRange
    {
        All = 1,
        Process = 2,
        Tech = 3,
    }
}
