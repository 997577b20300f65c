using System;
using System.Xml;

namespace UFIDA.U8.UAP.UI.Runtime.List.Metas
{
    /// <summary>An event of the list, such as one the list does not process.</summary>
    public class EventMeta
    {
        public UIEventTypeEnum EventType { get; set; }

        public static EventMeta Parse(XmlElement element)
        {
            EventMeta meta = new EventMeta();
            meta.EventType = (UIEventTypeEnum)Enum.Parse(typeof(UIEventTypeEnum), element.GetAttribute("EventType"));
            return meta;
        }
    }
}
