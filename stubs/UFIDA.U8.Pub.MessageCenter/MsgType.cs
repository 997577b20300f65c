// Stand-in for the message center client's message kinds.
namespace UFIDA.U8.Pub.MessageCenter
{
    public enum MsgType
    {
        mtSMS
    }
}
