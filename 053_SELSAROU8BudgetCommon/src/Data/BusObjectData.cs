/*
 * Builds a DataSet with one table of business-object rows: an id, a name, a short value, a boolean
 * flag, a mark and a pubufts string. The table is created in the constructor, and callers reach
 * columns through the constants.
 */
namespace SELSARO.U8.Budget.Common.Data
{
    using System;
    using System.ComponentModel;
    using System.Data;

    [Serializable, DesignerCategory("Code")]
    public class BusObjectData : DataSet
    {
        public const string TABLEAUTH_TABLE = "AA_BusObject";
        public const string cBusObID_Field = "cBusObID";
        public const string cBusObName_Field = "cBusObName";
        public const string iAuthType_Field = "iAuthTypes";
        public const string bAuthControl_Field = "bAuthControl";
        public const string cMark_Field = "cMark";
        public const string Pubufts_Field = "pubufts";
        
        public BusObjectData()
        {
            this.BuildDataTables();
        }

        private void BuildDataTables()
        {
            DataTable table = new DataTable(TABLEAUTH_TABLE);
            DataColumnCollection columns = table.Columns;
            columns.Add(cBusObID_Field, typeof(string));
            columns.Add(cBusObName_Field, typeof(string));
            // The constant is named iAuthType_Field but its value, and so the real column name, is
            // "iAuthTypes" with an s.
            columns.Add(iAuthType_Field, typeof(short));
            columns.Add(bAuthControl_Field, typeof(bool));
            columns.Add(cMark_Field, typeof(string));
            columns.Add(Pubufts_Field, typeof(string));
            // The table is added only after all six columns exist, so a caller never sees it with
            // only part of its schema.
            this.Tables.Add(table);
        }
    }
}
