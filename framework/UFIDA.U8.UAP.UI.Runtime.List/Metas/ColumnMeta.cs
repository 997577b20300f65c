using System.Xml;

namespace UFIDA.U8.UAP.UI.Runtime.List.Metas
{
    /// <summary>The column set a list shows its columns by.</summary>
    public class ColumnMeta
    {
        public string ColumnSetID { get; set; }

        public static ColumnMeta Parse(XmlElement element)
        {
            ColumnMeta meta = new ColumnMeta();
            meta.ColumnSetID = element.GetAttribute("ColumnSetID");
            return meta;
        }
    }
}
