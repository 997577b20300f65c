using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.WELNOREN.BR
{
    /// <summary>The references of the BOMs: each must be in its archive.</summary>
    public sealed partial class BRReferenceBEChecker
    {
        public static void EcnApplyCheck(string applyCode, int applySeq) { __Check(EcnApplyRef.Instance[applyCode, applySeq] != null, EnumBASRefType.EcnApply, applyCode + "-" + applySeq); }
    }
}
