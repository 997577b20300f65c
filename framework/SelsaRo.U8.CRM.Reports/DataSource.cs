/*
 * Holds the DataTable a CReport reads. A null table gives a report with a header but no rows.
 */
using System.Data;

namespace SelsaRo.U8.CRM.Reports
{
    /// <summary>The rows a report shows.</summary>
    public class DataSource
    {
        private readonly DataTable table;

        public DataSource(DataTable table)
        {
            this.table = table;
        }

        public DataTable Table
        {
            get { return table; }
        }
    }
}
