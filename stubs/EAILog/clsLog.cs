// Stand-in for the EAILog.clsLog COM component: clears expired EAI log entries. The log store it
// is pointed at is an XML file named by the environment variable EAILOG_STORE (default EAILog.xml
// in the program's folder):
//   <eai-log><entry time="2024-05-01T10:00:00" success="true">...</entry>...</eai-log>
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;

namespace EAILog
{
    [ComVisible(true)]
    [ProgId("EAILog.clsLog")]
    public partial class clsLog
    {
        /// <summary>
        /// Removes the entries older than interval days (timeUnit 0), weeks (1) or months (2):
        /// all of them with rule 0, only the successful ("normal") ones with rule 1.
        /// </summary>
        public void ClearExpiresLog(int interval, int timeUnit, int rule)
        {
            string store = Environment.GetEnvironmentVariable("EAILOG_STORE");
            if (string.IsNullOrEmpty(store))
                store = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EAILog.xml");
            if (!File.Exists(store))
                return;

            DateTime expiresBefore;
            if (timeUnit == 1)
                expiresBefore = DateTime.Now.AddDays(-7 * interval);
            else if (timeUnit == 2)
                expiresBefore = DateTime.Now.AddMonths(-interval);
            else
                expiresBefore = DateTime.Now.AddDays(-interval);

            XmlDocument doc = new XmlDocument();
            doc.Load(store);
            foreach (XmlElement entry in doc.SelectNodes("/eai-log/entry"))
            {
                bool expired = XmlConvert.ToDateTime(entry.GetAttribute("time"), XmlDateTimeSerializationMode.Local) < expiresBefore;
                bool normal = entry.GetAttribute("success") != "false";
                if (expired && (rule == 0 || normal))
                    entry.ParentNode.RemoveChild(entry);
            }
            doc.Save(store);
        }
    }
}
