// Stand-in for the workflow/audit engine's message type (UFIDA.U8.Audit.BusinessInfo): the business object and event
// an audit message belongs to.
namespace UFIDA.U8.Audit.BusinessInfo
{
	public partial class MessageTypeInfo
	{
		public string Id;
		public BusinessObjectInfo BusinessObject;
		public BusinessEventInfo BusinessEvent;
	}
}
