using System;
using System.Xml;

namespace UFIDA.U8.UAP.UI.Runtime.List.Metas
{
    /// <summary>Reads the attributes and parts of a list's meta XML.</summary>
    internal class MetaUtil
    {
        public static string Attr(XmlElement element, string name, string defaultValue)
        {
            return element.HasAttribute(name) ? element.GetAttribute(name) : defaultValue;
        }

        public static bool Flag(XmlElement element, string name)
        {
            string value = element.GetAttribute(name).Trim();
            return value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The XML of the first element under the named child; "" when there is none.</summary>
        public static string ChildXml(XmlElement element, string name)
        {
            XmlNode child = name == null ? element : element.SelectSingleNode(name);
            if (child == null)
                return "";
            foreach (XmlNode node in child.ChildNodes)
            {
                if (node is XmlElement)
                    return node.OuterXml;
            }
            return "";
        }
    }
}
