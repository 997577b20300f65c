// Stand-in for MSXML's DOMDocument COM class (outside code): XPath selection, where the prefixes a
// query uses are those the document declares (as in an ADO XML rowset: rs, z, s, dt).
namespace MSXML2
{
    using System.Xml;

    public partial class DOMDocumentClass : IXMLDOMDocument2
    {
        public IXMLDOMNode selectSingleNode(string queryString)
        {
            return XMLDOMNode.Wrap(document.SelectSingleNode(queryString, Namespaces()));
        }

        public IXMLDOMNodeList selectNodes(string queryString)
        {
            return new XMLDOMNodeList(document.SelectNodes(queryString, Namespaces()));
        }

        private XmlNamespaceManager Namespaces()
        {
            XmlNamespaceManager manager = new XmlNamespaceManager(document.NameTable);
            if (document.DocumentElement != null)
            {
                foreach (XmlAttribute attribute in document.DocumentElement.Attributes)
                {
                    if (attribute.Prefix == "xmlns")
                    {
                        manager.AddNamespace(attribute.LocalName, attribute.Value);
                    }
                }
            }
            return manager;
        }
    }
}
