/*
 * Builds a DataSet with two tables: BG_CaliberType, which lists keys with flags, a source code and
 * an archive key, and BG_DefCaliber, which lists codes and names under a key with a grade and an
 * end flag. Both tables have a cCaliberKey column, but no DataRelation or constraint joins them,
 * so callers must match rows themselves.
 */
namespace SELSARO.U8.Budget.Common.Data
{
    using System;
    using System.Data;

    public class CustomArchiveData : DataSet
    {
        public CustomArchiveData()
        {
            this.BuildTables();
        }

        private void BuildTables()
        {
            // Column names here are string literals with no constants, so callers must spell them
            // exactly, including case.
            DataTable table = new DataTable("BG_CaliberType");
            table.Columns.Add(new DataColumn("cCaliberKey", System.Type.GetType("System.String")));
            table.Columns.Add(new DataColumn("cCaliberName", System.Type.GetType("System.String")));
            table.Columns.Add(new DataColumn("bDef", System.Type.GetType("System.Boolean")));
            table.Columns.Add(new DataColumn("bSort", System.Type.GetType("System.Boolean")));
            table.Columns.Add(new DataColumn("iSource", System.Type.GetType("System.Int16")));
            table.Columns.Add(new DataColumn("bCaliber", System.Type.GetType("System.Boolean")));
            table.Columns.Add(new DataColumn("cArchKey", System.Type.GetType("System.String")));
            this.Tables.Add(table);
            // The table variable is reused; the first table is already in Tables, so reassigning
            // it does not remove that table.
            table = new DataTable("BG_DefCaliber");
            // cDCId is a Guid column, so only Guid values, or strings that parse as a Guid, can be
            // stored.
            table.Columns.Add(new DataColumn("cDCId", System.Type.GetType("System.Guid")));
            table.Columns.Add(new DataColumn("cCaliberKey", System.Type.GetType("System.String")));
            table.Columns.Add(new DataColumn("cDefCode", System.Type.GetType("System.String")));
            table.Columns.Add(new DataColumn("cDefName", System.Type.GetType("System.String")));
            // iGrade is a Byte, so it only holds 0 to 255.
            table.Columns.Add(new DataColumn("iGrade", System.Type.GetType("System.Byte")));
            table.Columns.Add(new DataColumn("bEnd", System.Type.GetType("System.Boolean")));
            this.Tables.Add(table);
        }
    }
}
