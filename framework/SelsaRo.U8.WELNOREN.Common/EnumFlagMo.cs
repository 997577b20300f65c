namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>Whether an order line's operation plan was changed by hand (the order's SfcFlag): 1 changed, 0 as generated.</summary>
    public enum EnumFlagMo
    {
        IsNotUapmix = 0,
        IsUapmix = 1,
    }
}
