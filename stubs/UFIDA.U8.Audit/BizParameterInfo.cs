// Stand-in for the workflow/audit engine's business key parameter of an audit message (UFIDA.U8.Audit.BusinessInfo).
namespace UFIDA.U8.Audit.BusinessInfo
{
	public partial class BizParameterInfo
	{
	}
}
