// Stand-in for the nodes of the MSXML 3.0 COM parser (outside code): the children of a node.
namespace MSXML2
{
    public partial class XMLDOMNode
    {
        public IXMLDOMNodeList childNodes
        {
            get { return new XMLDOMNodeList(node.ChildNodes); }
        }
    }
}
