// The typed tables and rows of the MPS data sets that 003 does not ship (TimeFenceDs, TimeBucketDs, ...):
// a table is its name, key and columns (as the mps_* statements of SQLCmdCollection read them); a row
// reads a column as its typed property and throws StrongTypingException on DBNull, as typed rows do.
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization;

namespace SelsaRo.U8.WELNOREN.DOSchema.MPS
{
    /// <summary>A typed table: columns given as name, type pairs; a new key value counts down from -1 until the save numbers it.</summary>
    [Serializable]
    public abstract class MpsDataTable<TRow> : DataTable, IEnumerable where TRow : MpsDataRow
    {
        protected MpsDataTable(string name, string key, params object[] columns)
            : base(name)
        {
            for (int i = 0; i < columns.Length; i += 2)
            {
                Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
            if (key != null)
            {
                DataColumn keyColumn = Columns[key];
                keyColumn.AutoIncrement = true;
                keyColumn.AutoIncrementSeed = -1;
                keyColumn.AutoIncrementStep = -1;
                PrimaryKey = new DataColumn[] { keyColumn };
            }
        }

        protected MpsDataTable(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public TRow this[int index]
        {
            get { return (TRow)Rows[index]; }
        }

        public int Count
        {
            get { return Rows.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return Rows.GetEnumerator();
        }

        protected override Type GetRowType()
        {
            return typeof(TRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return (DataRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { builder }, null);
        }
    }

    /// <summary>A typed row: _Get reads a column of the row's table.</summary>
    public abstract class MpsDataRow : DataRow
    {
        protected MpsDataRow(DataRowBuilder builder)
            : base(builder)
        {
        }

        protected T _Get<T>(string column)
        {
            object value = this[column];
            if (value == DBNull.Value)
            {
                throw new StrongTypingException("The value for column '" + column + "' in table '" + Table.TableName + "' is DBNull.", null);
            }
            return (T)value;
        }
    }

    /// <summary>What the typed data sets share: tables made by the set, and filled again on deserialization.</summary>
    internal static class MpsDataSetBuilder
    {
        /// <summary>Adds the tables, and a relation parent.key = child.key for each (parent, child, key) triple.</summary>
        public static void Build(DataSet ds, DataTable[] tables, params string[] relations)
        {
            foreach (DataTable table in tables)
            {
                ds.Tables.Add(table);
            }
            for (int i = 0; i < relations.Length; i += 3)
            {
                ds.Relations.Add(relations[i] + relations[i + 1], ds.Tables[relations[i]].Columns[relations[i + 2]],
                    ds.Tables[relations[i + 1]].Columns[relations[i + 2]]);
            }
        }
    }
}
