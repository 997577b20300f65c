namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>How an order's operation plan is rescheduled on save: 1 by its process (routing), 2 by the station the user picks.</summary>
    public enum EnumGeneralType
    {
        ByProcess = 1,
        ByStation = 2,
    }
}
