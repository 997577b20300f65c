// Stand-in for the MSXML 3.0 COM node list interface (outside code): the list can be walked (for each).
namespace MSXML2
{
    public partial interface IXMLDOMNodeList : System.Collections.IEnumerable
    {
    }
}
