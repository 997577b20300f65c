using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.WELNOREN.BFDispatcher.BFDiscriptors
{
    /// <summary>How the shop-floor facades are asked to load: a routing read for its operation details comes in operation order.</summary>
    public sealed class SFBFLoadOption
    {
        private SFBFLoadOption() { }

        public const EnumMoOrder MoRoutingDetailLoadOption = EnumMoOrder.OPSEQ;
    }
}
