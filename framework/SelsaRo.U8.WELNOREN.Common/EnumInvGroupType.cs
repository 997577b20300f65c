namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The unit group of an inventory (its GroupType): 0 a single unit, 1 a fixed rate to the auxiliary unit, 2 a floating rate.</summary>
    public enum EnumInvGroupType
    {
        Normal = 0,
        FixedAveRate = 1,
        NoFixedAveRate = 2,
    }
}
