using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.WELNOREN.BR
{
    /// <summary>The references of the MPS/MRP screens: each code must be in its archive.</summary>
    public sealed partial class BRReferenceBEChecker
    {
        public static void TimeBucketCheck(string tbCode) { __Check(TimeBucketRef.Instance[tbCode] != null, EnumBASRefType.TimeBucket, tbCode); }
        public static void PlanCodeCheck(string planCode) { __Check(PlanCodeRef.Instance[planCode] != null, EnumBASRefType.PlanCode, planCode); }
        public static void ForecastVersionCheck(string version) { __Check(ForecastVersionRef.Instance[version] != null, EnumBASRefType.ForecastVersion, version); }
    }
}
