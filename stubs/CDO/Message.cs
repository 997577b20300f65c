// Stand-in for the CDO COM mail library: the message interface.
namespace CDO
{
    public partial interface Message
    {
        string To { get; set; }
        string CC { get; set; }
        string BCC { get; set; }
        string From { get; set; }
        string Subject { get; set; }
        string TextBody { get; set; }
        IConfiguration Configuration { get; }
        object AddAttachment(string url, string userName, string password);
        void Send();
    }
}
