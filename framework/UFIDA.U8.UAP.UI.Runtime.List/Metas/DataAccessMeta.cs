using System.Xml;

namespace UFIDA.U8.UAP.UI.Runtime.List.Metas
{
    /// <summary>
    /// Where a list's data comes from: the accessor (bizdae, sqlquery, or a type name) and its setting XML.
    /// </summary>
    public class DataAccessMeta
    {
        public string Type { get; set; }
        public string DetailSetting { get; set; }

        public static DataAccessMeta Parse(XmlElement element)
        {
            DataAccessMeta meta = new DataAccessMeta();
            meta.Type = element.GetAttribute("Type");
            meta.DetailSetting = MetaUtil.ChildXml(element, null);
            return meta;
        }
    }
}
