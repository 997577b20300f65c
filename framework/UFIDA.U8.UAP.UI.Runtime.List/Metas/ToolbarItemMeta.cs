using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace UFIDA.U8.UAP.UI.Runtime.List.Metas
{
    /// <summary>
    /// A toolbar item of a list: its text, image, tooltip, the event it raises, the function permission it needs
    /// (none when AuthID is empty), its shortcut (a Shortcut name or a key text), where it is shown, its sub-items and
    /// extensions (such as VoucherTypeID for voucher conversion).
    /// </summary>
    public class ToolbarItemMeta
    {
        private readonly List<ToolbarItemMeta> _childItems = new List<ToolbarItemMeta>();
        private readonly Hashtable _extensions = new Hashtable();

        public ToolbarItemMeta(string id, string text)
        {
            Id = id;
            Text = text;
            Image = "";
            Description = "";
            ShortKey = "None";
            EventType = UIEventTypeEnum.Custom;
        }

        public ToolbarItemMeta(string id, string text, string image, string description, UIEventTypeEnum eventType, string authID)
            : this(id, text)
        {
            Image = image;
            Description = description;
            EventType = eventType;
            AuthID = authID;
        }

        public string Id { get; set; }
        public string Text { get; set; }
        public string Image { get; set; }
        public string Description { get; set; }
        public UIEventTypeEnum EventType { get; set; }
        public string AuthID { get; set; }
        public string ShortKey { get; set; }
        public UseInTypeEnum UseInType { get; set; }

        /// <summary>A value the list keeps with the item (the summed state of the sum item).</summary>
        public object Tag { get; set; }

        public List<ToolbarItemMeta> ChildItems
        {
            get { return _childItems; }
        }

        public Hashtable Extensions
        {
            get { return _extensions; }
        }

        public static ToolbarItemMeta Parse(XmlElement element)
        {
            ToolbarItemMeta meta = new ToolbarItemMeta(element.GetAttribute("Id"), element.GetAttribute("Text"),
                element.GetAttribute("Image"), element.GetAttribute("Description"),
                (UIEventTypeEnum)Enum.Parse(typeof(UIEventTypeEnum), MetaUtil.Attr(element, "EventType", "Custom")),
                element.GetAttribute("AuthID"));
            meta.ShortKey = MetaUtil.Attr(element, "ShortKey", "None");
            meta.UseInType = (UseInTypeEnum)Enum.Parse(typeof(UseInTypeEnum), MetaUtil.Attr(element, "UseInType", "ToolbarButton"));
            foreach (XmlElement extension in element.SelectNodes("Extension"))
                meta.Extensions[extension.GetAttribute("Name")] = extension.GetAttribute("Value");
            foreach (XmlElement child in element.SelectNodes("Item"))
                meta.ChildItems.Add(Parse(child));
            return meta;
        }
    }
}
