// Stand-in for MSXML's DOMDocument (outside code): the document as created by name (new DOMDocument()).
namespace MSXML2
{
    public partial class DOMDocument : DOMDocumentClass
    {
    }
}
