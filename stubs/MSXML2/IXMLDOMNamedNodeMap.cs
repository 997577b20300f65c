// Stand-in for the MSXML 3.0 COM named node map (outside code): the attributes of a node, by name.
namespace MSXML2
{
    public partial interface IXMLDOMNamedNodeMap
    {
        IXMLDOMNode getNamedItem(string name);
    }
}
