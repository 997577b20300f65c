namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>Where an order line stands in its workflow audit (column VerifyState): not submitted, passed, failed.</summary>
    public enum EnumVerifyState
    {
        VNA = 0,
        VSucc = 1,
        VFail = 2,
    }
}
