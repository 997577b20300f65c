// Stand-in for the workflow/audit engine's business event of a message type (UFIDA.U8.Audit.BusinessInfo).
namespace UFIDA.U8.Audit.BusinessInfo
{
	public partial class BusinessEventInfo
	{
		public string Id;
	}
}
