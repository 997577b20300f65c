// Stand-in for the MSXML 3.0 COM node interface (outside code): a node of a System.Xml document.
namespace MSXML2
{
    public partial interface IXMLDOMNode
    {
        string text { get; set; }

        object nodeValue { get; set; }

        IXMLDOMNode selectSingleNode(string queryString);
    }
}
