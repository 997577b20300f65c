// Stand-in for the MSXML 3.0 COM element interface (outside code).
namespace MSXML2
{
    public partial interface IXMLDOMElement : IXMLDOMNode
    {
        void setAttribute(string name, object value);

        object getAttribute(string name);
    }
}
