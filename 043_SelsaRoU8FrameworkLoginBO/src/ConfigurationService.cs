using System.Xml;

namespace SelsaRo.U8.Framework.Login.BO
{
    /// <summary>
    /// Reads a settings file of the application server: &lt;configuration&gt;&lt;section&gt;&lt;add key=".." value=".." /&gt;.
    /// </summary>
    internal class ConfigurationService
    {
        private XmlDocument doc;

        public void SetConfigurate(string file)
        {
            XmlDocument loaded = new XmlDocument();
            loaded.XmlResolver = null;
            loaded.Load(file);
            doc = loaded;
        }

        /// <summary>The value of a key in a section, null when there is none.</summary>
        public string GetKeyValue(string section, string key)
        {
            XmlElement add = doc.DocumentElement.SelectSingleNode(section + "/add[@key='" + key + "']") as XmlElement;
            return add == null ? null : add.GetAttribute("value");
        }
    }
}
