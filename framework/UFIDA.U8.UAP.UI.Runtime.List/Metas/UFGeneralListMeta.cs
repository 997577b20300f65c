using System.Collections.Generic;
using System.Xml;

namespace UFIDA.U8.UAP.UI.Runtime.List.Metas
{
    /// <summary>
    /// The definition of a general list, read from its meta XML:
    /// &lt;UFGeneralList MetaID Name SupportVoucherSum BaseUIEventHandler CustomUIEventHandler PluginUIEventHandler&gt;
    /// with the parts DisplaySet, DataAccess, ColumnSet, FilterSet, MessageService, Toolbars/Toolbar/Item,
    /// DisabledEvents/Event and ExtendInfo (its inner XML, such as &lt;UAPVoucher .../&gt;). A part that is missing is
    /// null, and the list goes without that service.
    /// </summary>
    public class UFGeneralListMeta
    {
        private readonly List<ToolbarMeta> _toolbars = new List<ToolbarMeta>();
        private readonly List<EventMeta> _disabledEvents = new List<EventMeta>();

        public string MetaID { get; set; }
        public string Name { get; set; }
        public DisplaySetMeta DisplaySet { get; set; }
        public DataAccessMeta DataAccess { get; set; }
        public ColumnMeta ColumnSet { get; set; }
        public FilterMeta FilterSet { get; set; }
        public MessageServiceMeta MessageService { get; set; }
        public bool SupportVoucherSum { get; set; }

        /// <summary>Type names of the event handlers that replace the base one, come first, or plug in.</summary>
        public string BaseUIEventHandler { get; set; }
        public string CustomUIEventHandler { get; set; }
        public string PluginUIEventHandler { get; set; }

        public string ExtendInfo { get; set; }

        public List<ToolbarMeta> Toolbars
        {
            get { return _toolbars; }
        }

        public List<EventMeta> DisabledEvents
        {
            get { return _disabledEvents; }
        }

        public static UFGeneralListMeta Parse(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlElement root = doc.DocumentElement;
            UFGeneralListMeta meta = new UFGeneralListMeta();
            meta.MetaID = root.GetAttribute("MetaID");
            meta.Name = root.GetAttribute("Name");
            meta.SupportVoucherSum = MetaUtil.Flag(root, "SupportVoucherSum");
            meta.BaseUIEventHandler = root.GetAttribute("BaseUIEventHandler");
            meta.CustomUIEventHandler = root.GetAttribute("CustomUIEventHandler");
            meta.PluginUIEventHandler = root.GetAttribute("PluginUIEventHandler");

            XmlElement part = (XmlElement)root.SelectSingleNode("DisplaySet");
            meta.DisplaySet = part == null ? null : DisplaySetMeta.Parse(part);
            part = (XmlElement)root.SelectSingleNode("DataAccess");
            meta.DataAccess = part == null ? null : DataAccessMeta.Parse(part);
            part = (XmlElement)root.SelectSingleNode("ColumnSet");
            meta.ColumnSet = part == null ? null : ColumnMeta.Parse(part);
            part = (XmlElement)root.SelectSingleNode("FilterSet");
            meta.FilterSet = part == null ? null : FilterMeta.Parse(part);
            part = (XmlElement)root.SelectSingleNode("MessageService");
            meta.MessageService = part == null ? null : MessageServiceMeta.Parse(part);
            part = (XmlElement)root.SelectSingleNode("ExtendInfo");
            meta.ExtendInfo = part == null ? "" : part.InnerXml;

            foreach (XmlElement toolbar in root.SelectNodes("Toolbars/Toolbar"))
                meta.Toolbars.Add(ToolbarMeta.Parse(toolbar));
            foreach (XmlElement disabled in root.SelectNodes("DisabledEvents/Event"))
                meta.DisabledEvents.Add(EventMeta.Parse(disabled));
            return meta;
        }
    }
}
