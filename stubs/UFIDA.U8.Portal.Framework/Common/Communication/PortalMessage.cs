// Stand-in for the portal's message class: a message of a type with its data.
namespace UFIDA.U8.Portal.Common.Communication
{
	public partial class PortalMessage : IMessage
	{
		public PortalMessage(string messageType, object data)
		{
			MessageType = messageType;
			Data = data;
		}

		public string MessageType { get; private set; }
		public object Data { get; private set; }
	}
}
