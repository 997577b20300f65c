// Stand-in for the workflow/audit engine's answer of a plug-in that handles a business exception (UFIDA.U8.Audit.BusinessInfo).
namespace UFIDA.U8.Audit.BusinessInfo
{
	public enum HandleResult
	{
		Success,
		Failure
	}
}
