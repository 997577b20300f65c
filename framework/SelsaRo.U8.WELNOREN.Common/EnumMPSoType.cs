namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The kind of demand a plan line serves; none is 0.</summary>
    public enum EnumMPSoType
    {
        enumNone = 0,
        // a demand of the master production schedule, or of material requirements planning
        _MPSo = 1,
        _MRPo = 2,
    }
}
