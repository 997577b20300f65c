// Stand-in for the MSXML 3.0 COM node interface (outside code): the attributes of a node.
namespace MSXML2
{
    public partial interface IXMLDOMNode
    {
        IXMLDOMNamedNodeMap attributes { get; }
    }
}
