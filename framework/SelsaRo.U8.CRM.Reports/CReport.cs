using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Text;

namespace SelsaRo.U8.CRM.Reports
{
    /// <summary>
    /// A report: its data source, its layout (the columns to show, from CReportReader; all the data's
    /// columns when the layout names none) and its variables (report_title, filter_text, ...).
    /// CreateDocument lays the rows out: Caption, Header and Rows, and the whole as Text.
    /// </summary>
    public class CReport
    {
        private readonly ArrayList columns = new ArrayList();
        private readonly OrderedDictionary variables = new OrderedDictionary();
        private string[] header;
        private ArrayList rows;
        private string text;

        public DataSource DataSource { get; set; }

        /// <summary>The report's variables, by name.</summary>
        public IDictionary Variables
        {
            get { return variables; }
        }

        /// <summary>Adds a column of the layout: the data field it shows and its caption.</summary>
        public void AddColumn(string field, string caption)
        {
            columns.Add(new string[] { field, caption ?? field });
        }

        public void CreateDocument()
        {
            DataTable table = DataSource == null ? null : DataSource.Table;
            ArrayList shown = new ArrayList(columns);
            if (shown.Count == 0 && table != null)
            {
                foreach (DataColumn c in table.Columns) shown.Add(new string[] { c.ColumnName, c.ColumnName });
            }
            header = new string[shown.Count];
            for (int i = 0; i < shown.Count; i++) header[i] = ((string[])shown[i])[1];
            rows = new ArrayList();
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    string[] cells = new string[shown.Count];
                    for (int i = 0; i < shown.Count; i++)
                    {
                        string field = ((string[])shown[i])[0];
                        cells[i] = table.Columns.Contains(field) ? Convert.ToString(row[field]) : "";
                    }
                    rows.Add(cells);
                }
            }
            StringBuilder doc = new StringBuilder();
            doc.Append(Caption).Append('\n');
            if (variables["filter_text"] != null) doc.Append(variables["filter_text"]).Append('\n');
            doc.Append(string.Join("\t", header)).Append('\n');
            foreach (string[] cells in rows) doc.Append(string.Join("\t", cells)).Append('\n');
            text = doc.ToString();
        }

        /// <summary>The report's title (variable report_title, else report_name).</summary>
        public string Caption
        {
            get { return Convert.ToString(variables["report_title"] ?? variables["report_name"]); }
        }

        /// <summary>The column captions; null until CreateDocument.</summary>
        public string[] Header
        {
            get { return header; }
        }

        /// <summary>The laid-out rows (string[] each); null until CreateDocument.</summary>
        public IList Rows
        {
            get { return rows; }
        }

        public string Text
        {
            get { return text; }
        }
    }
}
