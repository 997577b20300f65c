// Stand-in for the workflow/audit engine's reply codes: what a plug-in answers the engine
// (ReplyMessage) and the workflow state it leaves on a voucher (iVerifyState): agreed (True) or
// failed (False).
namespace UFIDA.U8.Audit.Interface
{
    public static partial class AuditInfo
    {
        public const int False = 1;
        public const int True = 2;
    }
}
