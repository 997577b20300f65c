/*
 * Takes a report's caption, header, rows and text when it is constructed, so it shows what
 * CReport.CreateDocument last produced. Before that call, Header, Rows and the text are null.
 */
using System;
using SelsaRo.U8.CRM.Reports;

namespace SelsaRo.U8.CRM.Reports.VBUI
{
    /// <summary>A report made into a document (CReport.CreateDocument first), as a screen shows it.</summary>
    [Serializable]
    public class Document
    {
        private readonly string caption;
        private readonly string[] header;
        private readonly System.Collections.IList rows;
        private readonly string text;

        public Document(CReport report)
        {
            caption = report.Caption;
            header = report.Header;
            rows = report.Rows;
            text = report.Text;
        }

        public string Caption { get { return caption; } }

        public string[] Header { get { return header; } }

        public System.Collections.IList Rows { get { return rows; } }

        /// <summary>
        /// Returns the tab-separated document text, with a caption line, the header and one line
        /// per row.
        /// </summary>
        public override string ToString()
        {
            return text;
        }
    }
}
