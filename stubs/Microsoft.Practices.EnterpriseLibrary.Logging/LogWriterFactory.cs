// Stand-in for Enterprise Library's LogWriterFactory: builds a LogWriter from the
// loggingConfiguration section of a FileConfigurationSource. Listeners are flat files
// (<listeners><add name="..." fileName="..."/>); <categorySources> route each category to
// listeners by name, and entries of an unlisted category go to the defaultCategory's listeners.
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public partial class LogWriterFactory
    {
        private readonly FileConfigurationSource _configurationSource;

        public LogWriterFactory(FileConfigurationSource configurationSource)
        {
            _configurationSource = configurationSource;
        }

        public LogWriter Create()
        {
            XmlElement section = _configurationSource.GetLoggingSection();
            string baseDir = Path.GetDirectoryName(Path.GetFullPath(_configurationSource.ConfigurationFile));

            Dictionary<string, string> files = new Dictionary<string, string>();
            foreach (XmlElement listener in section.SelectNodes("listeners/add"))
            {
                // relative file names are taken from the configuration file's folder
                files[listener.GetAttribute("name")] = Path.Combine(baseDir, listener.GetAttribute("fileName"));
            }

            Dictionary<string, List<string>> categories = new Dictionary<string, List<string>>();
            foreach (XmlElement category in section.SelectNodes("categorySources/add"))
            {
                List<string> targets = new List<string>();
                foreach (XmlElement reference in category.SelectNodes("listeners/add"))
                {
                    string file;
                    if (files.TryGetValue(reference.GetAttribute("name"), out file))
                        targets.Add(file);
                }
                categories[category.GetAttribute("name")] = targets;
            }
            return new LogWriter(categories, section.GetAttribute("defaultCategory"));
        }
    }
}
