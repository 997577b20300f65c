using System.Xml;

namespace SelsaRo.U8.CRM.Reports
{
    /// <summary>
    /// Reads a report's layout into it: every element of the XML that names a data field (attribute
    /// Field, or Name) becomes a column, captioned by its Caption attribute (else the field).
    /// </summary>
    public class CReportReader
    {
        private readonly CReport report;

        public CReportReader(CReport report)
        {
            this.report = report;
        }

        public void ReadInFromXml(string xml)
        {
            if (xml == null || xml.Trim().Length == 0)
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("//*[@Field or @Name]"))
            {
                string field = e.HasAttribute("Field") ? e.GetAttribute("Field") : e.GetAttribute("Name");
                report.AddColumn(field, e.HasAttribute("Caption") ? e.GetAttribute("Caption") : field);
            }
        }
    }
}
