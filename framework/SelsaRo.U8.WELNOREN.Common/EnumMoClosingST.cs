namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The closing state of an order line; 1 is being closed.</summary>
    public enum EnumMoClosingST
    {
        mcs_InClosing = 1,
    }
}
