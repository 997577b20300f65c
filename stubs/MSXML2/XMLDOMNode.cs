// Stand-in for the nodes that the MSXML 3.0 COM parser (outside code) hands out: wraps a System.Xml node.
namespace MSXML2
{
    using System.Xml;

    public partial class XMLDOMNode : IXMLDOMNode
    {
        internal readonly XmlNode node;

        internal XMLDOMNode(XmlNode node)
        {
            this.node = node;
        }

        internal static IXMLDOMNode Wrap(XmlNode node)
        {
            return node == null ? null : new XMLDOMNode(node);
        }

        public string text
        {
            get { return node.InnerText; }
            set { node.InnerText = value; }
        }

        public object nodeValue
        {
            get { return node.Value; }
            set { node.Value = System.Convert.ToString(value); }
        }

        public IXMLDOMNode selectSingleNode(string queryString)
        {
            return Wrap(node.SelectSingleNode(queryString));
        }
    }
}
