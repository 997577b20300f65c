// Stand-in for MSXML's DOMDocument COM class (outside code): an XML document over System.Xml.
namespace MSXML2
{
    using System.Xml;

    public partial class DOMDocumentClass
    {
        private readonly XmlDocument document = new XmlDocument();

        /// <summary>Loads XML text; like the COM parser, text that does not parse answers false.</summary>
        public bool loadXML(string bstrXML)
        {
            document.XmlResolver = null;
            try
            {
                document.LoadXml(bstrXML);
                return true;
            }
            catch (XmlException)
            {
                return false;
            }
        }

        /// <summary>The document as XML text.</summary>
        public string xml
        {
            get { return document.OuterXml; }
        }
    }
}
