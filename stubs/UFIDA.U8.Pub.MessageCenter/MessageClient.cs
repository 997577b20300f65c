// Stand-in for the message center client. The message center server (which sends short messages on)
// is not here: a posted message, whose header and body must be well-formed XML, is put in the outbox
// folder U8MessageCenter under the temporary folder, one file per message.
using System;
using System.IO;
using System.Xml;

namespace UFIDA.U8.Pub.MessageCenter
{
    public partial class MessageClient
    {
        public void PostMessage(MsgType type, string header, string body)
        {
            XmlDocument message = new XmlDocument();
            XmlElement root = message.CreateElement("PostedMessage");
            root.SetAttribute("type", type.ToString());
            message.AppendChild(root);
            foreach (string part in new string[] { header, body })
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(part);
                root.AppendChild(message.ImportNode(doc.DocumentElement, true));
            }
            string outbox = Path.Combine(Path.GetTempPath(), "U8MessageCenter");
            Directory.CreateDirectory(outbox);
            message.Save(Path.Combine(outbox, Guid.NewGuid().ToString() + ".xml"));
        }
    }
}
