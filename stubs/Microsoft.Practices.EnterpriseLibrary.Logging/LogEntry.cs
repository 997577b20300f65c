// Stand-in for Enterprise Library's LogEntry: the fields the scheduler fills in.
using System.Collections.Generic;
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public partial class LogEntry
    {
        public int EventId;
        public int Priority = -1;
        public string Title = "";
        public string Message = "";
        public TraceEventType Severity = TraceEventType.Information;
        public ICollection<string> Categories = new List<string>();
    }
}
