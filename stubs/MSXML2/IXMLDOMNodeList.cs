// Stand-in for the MSXML 3.0 COM node list interface (outside code).
namespace MSXML2
{
    public partial interface IXMLDOMNodeList
    {
        int length { get; }

        IXMLDOMNode item(int index);
    }
}
