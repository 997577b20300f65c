namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The state of the orders a log or clean-up screen covers (the states of EnumStatus, none for an unchosen state).</summary>
    public enum EnumMoOrderStatus
    {
        enumNone = 0,
        enumOpening = 1,
        enumOpened = 3,
        enumClosed = 4,
    }
}
