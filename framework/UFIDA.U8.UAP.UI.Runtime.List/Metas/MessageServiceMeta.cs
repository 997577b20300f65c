/*
 * Holds a list's portal message setup, read from its MessageService element: the handler type plus
 * the publish and subscribe message names.
 */
using System.Collections.Generic;
using System.Xml;

namespace UFIDA.U8.UAP.UI.Runtime.List.Metas
{
    /// <summary>
    /// The portal messages a list publishes and subscribes to, and the handler type of the messages it receives.
    /// </summary>
    public class MessageServiceMeta
    {
        /// <summary>
        /// These lists exist from construction, Parse fills them, and callers add to the instances
        /// that the properties return.
        /// </summary>
        private readonly List<string> _publishMessages = new List<string>();
        private readonly List<string> _subscribeMessages = new List<string>();

        public string MessageHandler { get; set; }

        public List<string> PublishMessages
        {
            get { return _publishMessages; }
        }

        public List<string> SubscribeMessages
        {
            get { return _subscribeMessages; }
        }

        public static MessageServiceMeta Parse(XmlElement element)
        {
            MessageServiceMeta meta = new MessageServiceMeta();
            meta.MessageHandler = element.GetAttribute("MessageHandler");
            // Only direct Publish and Subscribe children are read, in document order; a missing
            // MessageHandler attribute gives "".
            foreach (XmlElement publish in element.SelectNodes("Publish"))
                meta.PublishMessages.Add(publish.InnerText);
            foreach (XmlElement subscribe in element.SelectNodes("Subscribe"))
                meta.SubscribeMessages.Add(subscribe.InnerText);
            return meta;
        }
    }
}
