// Stand-in for the MSXML 3.0 COM element (outside code): a node that is an element takes attributes.
namespace MSXML2
{
    using System;
    using System.Globalization;
    using System.Xml;

    public partial class XMLDOMNode : IXMLDOMElement
    {
        /// <summary>Sets an attribute from any value, written as MSXML writes a variant: invariant text, booleans as True/False.</summary>
        public void setAttribute(string name, object value)
        {
            ((XmlElement)node).SetAttribute(name, Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        public object getAttribute(string name)
        {
            XmlAttribute attribute = ((XmlElement)node).GetAttributeNode(name);
            return attribute == null ? null : attribute.Value;
        }
    }
}
