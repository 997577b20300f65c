// Stand-in for the workflow/audit engine's plug-in contract: the engine (a host program, not in
// this repository) calls a voucher's plug-in when an audit step is agreed, disagreed or undone,
// and when a business exception is to be handled. primBizData is the voucher key XML.
namespace UFIDA.U8.Audit.Interface
{
    public interface IAuditPlugin
    {
        bool DoAudition(ref string primBizData, string auditAction, ref string bizdata, object calledCtx, ref string errMsg);

        bool UndoAudition(ref string primBizData, string auditAction, ref string bizdata, object calledCtx, ref string errMsg);

        bool HandleBizException(ref string primBizData, string auditAction, ref string handleResult, ref string bizdata, object calledCtx, ref string errMsg);
    }
}
