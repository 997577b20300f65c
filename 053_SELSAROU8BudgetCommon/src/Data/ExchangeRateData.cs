/*
 * Builds a DataSet with two tables: ForeignCurrency, with a name, a flag, an Int16 and a double
 * for each currency, and Rate, with one Int16 period and one double rate per row. Both share the
 * cexch_name column, but no relation links them.
 */
namespace SELSARO.U8.Budget.Common.Data
{
    using System;
    using System.Data;

    public class ExchangeRateData : DataSet
    {
        public ExchangeRateData()
        {
            this.BuildTables();
        }

        private void BuildTables()
        {
            DataTable table = new DataTable("ForeignCurrency");
            table.Columns.Add(new DataColumn("cexch_name", System.Type.GetType("System.String")));
            table.Columns.Add(new DataColumn("bcal", System.Type.GetType("System.Boolean")));
            table.Columns.Add(new DataColumn("idec", System.Type.GetType("System.Int16")));
            table.Columns.Add(new DataColumn("nerror", System.Type.GetType("System.Double")));
            this.Tables.Add(table);
            // Reusing the variable leaves ForeignCurrency in Tables, so the set ends up with two
            // tables in this order.
            table = new DataTable("Rate");
            table.Columns.Add(new DataColumn("cexch_name", System.Type.GetType("System.String")));
            table.Columns.Add(new DataColumn("iperiod", System.Type.GetType("System.Int16")));
            table.Columns.Add(new DataColumn("nflat", System.Type.GetType("System.Double")));
            this.Tables.Add(table);
        }
    }
}
