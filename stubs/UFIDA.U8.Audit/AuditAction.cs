// Stand-in for the workflow/audit engine's audit actions (UFIDA.U8.Audit.BusinessInfo): the codes of the audit
// history (0 submit, 1 agree, 2 disagree, ...), and a comment given without an action.
namespace UFIDA.U8.Audit.BusinessInfo
{
	public enum AuditAction
	{
		Submit = 0,
		Approve = 1,
		Reject = 2,
		OpinionOnly = 10
	}
}
