// Stand-in for the portal's message exchanger: carries a part's message to the parts that subscribe to its type.
namespace UFIDA.U8.Portal.Common.Communication
{
	public partial interface IMessageExchanger
	{
		void PublishMessage(IMessage message);
	}
}
