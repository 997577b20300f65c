namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The closing state of a production order line, as the shop-floor facades name it (EnumMoClosingST): 1 is being closed.</summary>
    public enum MOMStatus
    {
        MomClose = EnumMoClosingST.mcs_InClosing,
    }
}
