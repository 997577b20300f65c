// Stand-in for the MSXML 3.0 COM document (outside code): loads and queries through System.Xml.
namespace MSXML2
{
    using System.Xml;

    public partial class DOMDocument30Class
    {
        private readonly XmlDocument document = new XmlDocument();

        public bool async { get; set; }

        public bool resolveExternals { get; set; }

        /// <summary>Loads a file or URL; like the COM parser, a failed load answers false.</summary>
        public bool load(object xmlSource)
        {
            if (!resolveExternals)
                document.XmlResolver = null;
            try
            {
                document.Load(System.Convert.ToString(xmlSource));
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public IXMLDOMNode selectSingleNode(string queryString)
        {
            return XMLDOMNode.Wrap(document.SelectSingleNode(queryString));
        }
    }
}
