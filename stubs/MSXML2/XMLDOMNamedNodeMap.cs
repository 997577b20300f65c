// Stand-in for the MSXML 3.0 COM named node map (outside code): wraps a System.Xml attribute collection.
namespace MSXML2
{
    using System.Xml;

    public partial class XMLDOMNamedNodeMap : IXMLDOMNamedNodeMap
    {
        private readonly XmlNamedNodeMap map;

        internal XMLDOMNamedNodeMap(XmlNamedNodeMap map)
        {
            this.map = map;
        }

        public IXMLDOMNode getNamedItem(string name)
        {
            return XMLDOMNode.Wrap(map.GetNamedItem(name));
        }
    }
}
