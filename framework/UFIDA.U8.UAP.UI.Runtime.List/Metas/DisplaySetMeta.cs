using System.Xml;

namespace UFIDA.U8.UAP.UI.Runtime.List.Metas
{
    /// <summary>How a list is shown: with the paging panel or not, and its page size.</summary>
    public class DisplaySetMeta
    {
        public DisplaySetMeta()
        {
            DefaultPageSize = 100;
        }

        public bool ShowPagenationPanel { get; set; }
        public int DefaultPageSize { get; set; }

        public static DisplaySetMeta Parse(XmlElement element)
        {
            DisplaySetMeta meta = new DisplaySetMeta();
            meta.ShowPagenationPanel = MetaUtil.Flag(element, "ShowPagenationPanel");
            meta.DefaultPageSize = int.Parse(MetaUtil.Attr(element, "DefaultPageSize", "100"));
            return meta;
        }
    }
}
