// Stand-in for the MSXML 3.0 COM document interface (outside code) that ADO-style XML rowsets are read through.
namespace MSXML2
{
    public partial interface IXMLDOMDocument2
    {
        bool loadXML(string bstrXML);

        string xml { get; }

        IXMLDOMNode selectSingleNode(string queryString);

        IXMLDOMNodeList selectNodes(string queryString);
    }
}
