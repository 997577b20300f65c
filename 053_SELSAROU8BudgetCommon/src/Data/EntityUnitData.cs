/*
 * Builds a standalone DataTable of unit rows: code, names, server name, credential strings,
 * account id, two flags, a memo and an email. Unlike the other types here it is a table, not a
 * DataSet, so it can be added to a DataSet's Tables.
 */
namespace SELSARO.U8.Budget.Common.Data
{
    using System;
    using System.Data;

    public class EntityUnitData : DataTable
    {
        public EntityUnitData()
        {
            // The table is named before columns are added, so the name is already set if the table
            // is placed in a DataSet or written to XML.
            this.TableName = "EntityUnit";
            this.BuildColumns();
        }

        private void BuildColumns()
        {
            this.Columns.Add(new DataColumn("cComCode", System.Type.GetType("System.String")));
            this.Columns.Add(new DataColumn("cComName", System.Type.GetType("System.String")));
            this.Columns.Add(new DataColumn("cComAbbName", System.Type.GetType("System.String")));
            this.Columns.Add(new DataColumn("cAppSrvName", System.Type.GetType("System.String")));
            this.Columns.Add(new DataColumn("cUID", System.Type.GetType("System.String")));
            this.Columns.Add(new DataColumn("cPWD", System.Type.GetType("System.String")));
            this.Columns.Add(new DataColumn("cAccId", System.Type.GetType("System.String")));
            // bSeal and bGetData are the only non-string columns; every other column holds text.
            this.Columns.Add(new DataColumn("bSeal", System.Type.GetType("System.Boolean")));
            this.Columns.Add(new DataColumn("bGetData", System.Type.GetType("System.Boolean")));
            this.Columns.Add(new DataColumn("cComMemo", System.Type.GetType("System.String")));
            this.Columns.Add(new DataColumn("cComEmail", System.Type.GetType("System.String")));
        }
    }
}
