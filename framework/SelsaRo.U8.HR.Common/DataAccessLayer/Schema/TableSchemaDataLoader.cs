using System;
using System.Collections;
using System.Data;

namespace SelsaRo.U8.HR.Common.DataAccessLayer.Schema
{
    /// <summary>
    /// Reads table schemas from the HR data dictionary of the account database (hr_sys_setdict,
    /// hr_sys_itemdict), once per table and process.
    /// </summary>
    public class TableSchemaDataLoader
    {
        private static readonly Hashtable _tables = new Hashtable(StringComparer.OrdinalIgnoreCase);

        /// <summary>The schema of a table; null when the dictionary has no such table.</summary>
        public static SchemaTable GetTableSchemaRecord(string tableCode)
        {
            lock (_tables)
            {
                if (_tables.ContainsKey(tableCode))
                    return (SchemaTable)_tables[tableCode];
                PersistBroker broker = new PersistBroker();
                DataTable set = broker.Fill("select vmainkey, vdisplayitem from hr_sys_setdict where ctablecode = @p0", tableCode);
                SchemaTable table = null;
                if (set.Rows.Count > 0)
                {
                    table = new SchemaTable(tableCode, set.Rows[0]["vmainkey"].ToString().Trim(), set.Rows[0]["vdisplayitem"].ToString().Trim());
                    foreach (DataRow row in broker.Fill("select * from hr_sys_itemdict where ctablecode = @p0 order by ishoworder", tableCode).Rows)
                        table.GetFieldSchemas().Add(new SchemaField(row));
                }
                _tables[tableCode] = table;
                return table;
            }
        }

        /// <summary>The schema of one field; null when the table or the field is not in the dictionary.</summary>
        public static SchemaField GetFieldSchemaRecord(string tableCode, string fieldCode)
        {
            SchemaTable table = GetTableSchemaRecord(tableCode);
            return table == null ? null : table.GetField(fieldCode);
        }
    }
}
