// Stand-in for the workflow/audit engine's business object of a message type (UFIDA.U8.Audit.BusinessInfo).
namespace UFIDA.U8.Audit.BusinessInfo
{
	public partial class BusinessObjectInfo
	{
		public string Id;
	}
}
