// Stand-in for the CDO COM mail library: a message, sent through System.Net.Mail with the SMTP
// server, port and account of its configuration.
namespace CDO
{
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Mail;

    public partial class MessageClass : Message
    {
        private readonly Configuration configuration = new Configuration();
        private readonly List<string> attachments = new List<string>();

        public string To { get; set; }
        public string CC { get; set; }
        public string BCC { get; set; }
        public string From { get; set; }
        public string Subject { get; set; }
        public string TextBody { get; set; }

        public IConfiguration Configuration
        {
            get { return configuration; }
        }

        public object AddAttachment(string url, string userName, string password)
        {
            // The URL is only kept and returned, and the name and password are unused; CDO loads
            // the resource here and returns a body part.
            attachments.Add(url);
            return url;
        }

        public void Send()
        {
            using (MailMessage mail = new MailMessage())
            {
                mail.From = new MailAddress(From);
                AddAll(mail.To, To);
                AddAll(mail.CC, CC);
                AddAll(mail.Bcc, BCC);
                mail.Subject = Subject;
                mail.Body = TextBody;
                foreach (string file in attachments)
                    mail.Attachments.Add(new Attachment(file));
                string port = configuration.Get("smtpserverport");
                using (SmtpClient client = new SmtpClient(configuration.Get("smtpserver"), port == "" ? 25 : int.Parse(port)))
                {
                    // Only basic authentication, value 1, is honoured here; CDO's NTLM setting, 2,
                    // sends no credentials in this stub.
                    if (configuration.Get("smtpauthenticate") == "1")
                        client.Credentials = new NetworkCredential(configuration.Get("sendusername"), configuration.Get("sendpassword"));
                    client.EnableSsl = configuration.Get("smtpusessl") == "True" || configuration.Get("smtpusessl") == "1";
                    client.Send(mail);
                }
            }
        }

        private static void AddAll(MailAddressCollection list, string addresses)
        {
            if (!string.IsNullOrEmpty(addresses))
                list.Add(addresses.Replace(';', ','));
        }
    }
}
