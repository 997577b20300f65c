using System;
using System.IO;
using System.Xml;

namespace UFIDA.U8.Portal.MTC.Common
{
    /// <summary>
    /// The message center's settings, MTCConfig.xml beside the assembly: its message handlers, message sources and
    /// navigation tree.
    /// </summary>
    public class MTCConfig
    {
        public const string FileName = "MTCConfig.xml";

        public static XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Path.GetDirectoryName(new Uri(typeof(MTCConfig).Assembly.CodeBase).LocalPath), FileName));
            return doc;
        }
    }
}
