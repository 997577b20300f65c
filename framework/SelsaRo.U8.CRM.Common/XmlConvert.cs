using System.Security;

namespace SelsaRo.U8.CRM
{
    /// <summary>Text put into XML the CRM writes by hand.</summary>
    public class XmlConvert
    {
        private XmlConvert()
        {
        }

        /// <summary>The text with the XML special characters (&amp; &lt; &gt; " ') escaped.</summary>
        public static string convertToXml(string text)
        {
            return text == null ? null : SecurityElement.Escape(text);
        }
    }
}
