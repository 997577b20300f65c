using System.Xml;

namespace SelsaRo.U8.WELNOREN.Common.IOUtil
{
    /// <summary>Reads the XML settings files of the program folder.</summary>
    public sealed class XmlFileUtil
    {
        private XmlFileUtil() { }

        /// <summary>
        /// The first element of the given name in the file, or null when the file has none; a
        /// missing or malformed file throws.
        /// </summary>
        public static XmlNode GetXmlElement(string fileName, string elementName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            XmlNodeList nodes = doc.GetElementsByTagName(elementName);
            return nodes.Count > 0 ? nodes[0] : null;
        }
    }
}
