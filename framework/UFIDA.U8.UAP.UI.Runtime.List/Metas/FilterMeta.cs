using System.Xml;

namespace UFIDA.U8.UAP.UI.Runtime.List.Metas
{
    /// <summary>
    /// The filter a list asks for, and its default condition (&lt;FilterItems&gt;&lt;Item key operator1 val1 operator2
    /// val2/&gt;&lt;/FilterItems&gt;) used when the filter is hidden.
    /// </summary>
    public class FilterMeta
    {
        public string FilterSetID { get; set; }
        public string DefaultFilterCondition { get; set; }

        public static FilterMeta Parse(XmlElement element)
        {
            FilterMeta meta = new FilterMeta();
            meta.FilterSetID = element.GetAttribute("FilterSetID");
            meta.DefaultFilterCondition = MetaUtil.ChildXml(element, null);
            return meta;
        }
    }
}
