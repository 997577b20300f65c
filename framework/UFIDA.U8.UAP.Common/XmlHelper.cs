using System.Xml;

namespace UFIDA.U8.UAP.Common
{
    /// <summary>Small XML edits the platform's tools share.</summary>
    public class XmlHelper
    {
        /// <summary>Sets an attribute of an element node, adding it when missing.</summary>
        public static void SetAttributeValue(XmlNode node, string name, string value)
        {
            ((XmlElement)node).SetAttribute(name, value);
        }
    }
}
