// Stand-in for MSXML's DOMDocument COM class (outside code): the root element and the external-resolution switch.
namespace MSXML2
{
    public partial class DOMDocumentClass
    {
        /// <summary>Kept for callers; loadXML never resolves externals.</summary>
        public bool resolveExternals { get; set; }

        public IXMLDOMElement documentElement
        {
            get { return (IXMLDOMElement)XMLDOMNode.Wrap(document.DocumentElement); }
        }
    }
}
