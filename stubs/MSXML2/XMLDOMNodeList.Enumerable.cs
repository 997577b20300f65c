// Stand-in for the node lists of the MSXML 3.0 COM parser (outside code): walking a list gives its nodes.
namespace MSXML2
{
    using System.Collections;
    using System.Xml;

    public partial class XMLDOMNodeList
    {
        public IEnumerator GetEnumerator()
        {
            foreach (XmlNode n in nodes)
                yield return XMLDOMNode.Wrap(n);
        }
    }
}
