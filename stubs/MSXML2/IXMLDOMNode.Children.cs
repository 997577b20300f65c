// Stand-in for the MSXML 3.0 COM node interface (outside code): the children of a node.
namespace MSXML2
{
    public partial interface IXMLDOMNode
    {
        IXMLDOMNodeList childNodes { get; }
    }
}
