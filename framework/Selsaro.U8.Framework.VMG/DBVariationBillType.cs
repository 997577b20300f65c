/*
 * Builds, for one named bill type, its tracked tables and their fields from the account database.
 * VariationBillTables loads them once on first use through LoadTables. LoadTables runs two queries
 * bound to the same bill type name and groups the field rows under their table by TableId. Both
 * queries go through Query, which uses the connection that GetConnection keeps and reopens when
 * needed. Subclasses supply the name and the display categories.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.Framework.DBConnection;

namespace Selsaro.U8.Framework.VMG
{
    /// <summary>
    /// A bill type whose tracked tables and fields are defined in the account database
    /// (variationbilltype, variationbilltable, variationbillfield) under its name. The tables are read
    /// on first use, in the order of their table ids. GetConnection gives the open connection of the
    /// signed-in account database that the bill type keeps for its queries.
    /// </summary>
    [Serializable]
    public abstract class DBVariationBillType
    {
        /// <summary>
        /// The rows come back ordered by TableId, and that order becomes the order of the
        /// collection.
        /// </summary>
        private const string TablesSql = "select t.TableId, t.TableName, t.Caption from variationbilltable t"
            + " inner join variationbilltype b on b.BillTypeId = t.BillTypeId where b.BillTypeName = @BillTypeName order by t.TableId";
        /// <summary>
        /// One query returns the fields of all the bill type's tables, in no set order, and
        /// LoadTables splits them per table.
        /// </summary>
        private const string FieldsSql = "select f.TableId, f.FieldName, f.IsKey, f.Comparable, f.Caption from variationbillfield f"
            + " inner join variationbilltable t on t.TableId = f.TableId inner join variationbilltype b on b.BillTypeId = t.BillTypeId"
            + " where b.BillTypeName = @BillTypeName";

        private readonly string _billTypeName;
        /// <summary>
        /// Holds the result of LoadTables and is serialized with the object, so a deserialized bill
        /// type keeps its tables without querying again.
        /// </summary>
        private VariationBillTableCollectionBase _tables;
        /// <summary>
        /// The connection is not serialized, so after deserialization it is null and GetConnection
        /// opens a new one.
        /// </summary>
        [NonSerialized]
        private SqlConnection _connection;

        protected DBVariationBillType(string billTypeName)
        {
            _billTypeName = billTypeName;
        }

        public string BillTypeName
        {
            get { return _billTypeName; }
        }

        public abstract IVariationDisplayCategory[] DisplayCategories { get; }

        public VariationBillTableCollectionBase VariationBillTables
        {
            get
            {
                // An empty collection is not null either, so a bill type with no tables is still
                // queried only once.
                if (_tables == null)
                {
                    _tables = LoadTables();
                }
                return _tables;
            }
        }

        /// <summary>The open connection of the signed-in account database.</summary>
        protected SqlConnection GetConnection()
        {
            // A new connection replaces one that was never opened, was closed, or is in any state
            // other than Open.
            if (_connection == null || _connection.State != ConnectionState.Open)
            {
                _connection = new SqlConnection(ConnectionCourier.ConnectionString);
                _connection.Open();
            }
            return _connection;
        }

        private VariationBillTableCollectionBase LoadTables()
        {
            DataTable tables = Query(TablesSql);
            DataTable fields = Query(FieldsSql);
            VariationBillTableCollectionBase result = new VariationBillTableCollectionBase();
            foreach (DataRow table in tables.Rows)
            {
                ArrayList own = new ArrayList();
                // The TableId is turned into an integer so the filter reads, for example, "TableId
                // = 3". A table with no matching fields gets an empty array.
                foreach (DataRow field in fields.Select("TableId = " + Convert.ToInt32(table["TableId"])))
                {
                    VariationBillField f = new VariationBillField();
                    f.FieldName = Convert.ToString(field["FieldName"]);
                    f.IsKey = Convert.ToBoolean(field["IsKey"]);
                    f.Comparable = Convert.ToBoolean(field["Comparable"]);
                    f.Caption = Convert.ToString(field["Caption"]);
                    own.Add(f);
                }
                result.Add(new VariationBillTable(Convert.ToString(table["TableName"]), Convert.ToString(table["Caption"]),
                    (VariationBillField[])own.ToArray(typeof(VariationBillField))));
            }
            return result;
        }

        private DataTable Query(string sql)
        {
            SqlCommand command = new SqlCommand(sql, GetConnection());
            // Both queries bind the name as an nvarchar of length 50.
            command.Parameters.Add("@BillTypeName", SqlDbType.NVarChar, 50).Value = _billTypeName;
            DataTable table = new DataTable();
            new SqlDataAdapter(command).Fill(table);
            return table;
        }
    }
}
