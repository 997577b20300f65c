// Stand-in for the portal's message between parts: its type (what subscribers match on) and its data.
namespace UFIDA.U8.Portal.Common.Communication
{
	public partial interface IMessage
	{
		string MessageType { get; }
		object Data { get; }
	}
}
