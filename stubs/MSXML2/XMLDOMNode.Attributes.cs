// Stand-in for the nodes of the MSXML 3.0 COM parser (outside code): the attributes of a node (null for a node that has none, as text).
namespace MSXML2
{
    public partial class XMLDOMNode
    {
        public IXMLDOMNamedNodeMap attributes
        {
            get { return node.Attributes == null ? null : new XMLDOMNamedNodeMap(node.Attributes); }
        }
    }
}
