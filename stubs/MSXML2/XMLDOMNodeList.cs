// Stand-in for the node lists the MSXML 3.0 COM parser (outside code) hands out: wraps a System.Xml node list.
namespace MSXML2
{
    using System.Xml;

    public partial class XMLDOMNodeList : IXMLDOMNodeList
    {
        private readonly XmlNodeList nodes;

        internal XMLDOMNodeList(XmlNodeList nodes)
        {
            this.nodes = nodes;
        }

        public int length
        {
            get { return nodes.Count; }
        }

        /// <summary>The node at index, or null past the end (as the COM list answers).</summary>
        public IXMLDOMNode item(int index)
        {
            return index >= 0 && index < nodes.Count ? XMLDOMNode.Wrap(nodes[index]) : null;
        }
    }
}
