// Stand-in for Enterprise Library's LogWriter: appends each entry, as text, to the files of the
// listeners that its categories are routed to (see LogWriterFactory).
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public partial class LogWriter
    {
        private static readonly object _fileLock = new object();
        private readonly Dictionary<string, List<string>> _categories;
        private readonly string _defaultCategory;

        internal LogWriter(Dictionary<string, List<string>> categories, string defaultCategory)
        {
            _categories = categories;
            _defaultCategory = defaultCategory;
        }

        public void Write(LogEntry log)
        {
            // No filters apply here: every entry is written, whereas Enterprise Library's
            // LogWriter first checks its configured filters.
            List<string> files = new List<string>();
            List<string> targets;
            foreach (string category in log.Categories)
            {
                if (_categories.TryGetValue(category, out targets)
                    || _categories.TryGetValue(_defaultCategory, out targets))
                {
                    foreach (string file in targets)
                        if (!files.Contains(file)) files.Add(file);
                }
            }

            string text = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} [{2}] EventId={3} Priority={4} {5}{6}{7}",
                DateTime.Now, log.Severity, string.Join(",", log.Categories), log.EventId, log.Priority,
                string.IsNullOrEmpty(log.Title) ? "" : log.Title + ": ", log.Message, Environment.NewLine);
            lock (_fileLock)
            {
                foreach (string file in files)
                    File.AppendAllText(file, text);
            }
        }
    }
}
