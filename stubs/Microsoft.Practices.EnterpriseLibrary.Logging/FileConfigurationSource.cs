// Stand-in for Enterprise Library's FileConfigurationSource: names the XML file that holds the
// <loggingConfiguration> section.
using System.Xml;

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    public partial class FileConfigurationSource
    {
        private readonly string _configurationFile;

        public FileConfigurationSource(string configurationFilepath)
        {
            _configurationFile = configurationFilepath;
        }

        internal string ConfigurationFile
        {
            get { return _configurationFile; }
        }

        /// <summary>The loggingConfiguration element of the file; the file must exist.</summary>
        internal XmlElement GetLoggingSection()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(_configurationFile);
            XmlElement section = doc.SelectSingleNode("/configuration/loggingConfiguration") as XmlElement;
            if (section == null)
                throw new XmlException("loggingConfiguration section not found in " + _configurationFile);
            return section;
        }
    }
}
