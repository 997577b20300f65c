using System;
using System.Collections;
using System.Data;
using System.Reflection;

namespace SelsaRo.U8.WELNOREN.DTF.DataSchema
{
    /// <summary>
    /// A table of the imported documents' typed DataSets, with rows of type TRow. Its columns are
    /// given as "Name" (text) or "Name:int" (a number), named as the elements of the document's
    /// XML.
    /// </summary>
    public class DTFDataTable<TRow> : DataTable, IEnumerable where TRow : DataRow
    {
        public DTFDataTable(string tableName, params string[] columns)
            : base(tableName)
        {
            foreach (string column in columns)
            {
                string[] nameAndType = column.Split(':');
                Columns.Add(nameAndType[0], nameAndType.Length == 1 ? typeof(string) : typeof(int));
            }
        }

        public int Count
        {
            get { return Rows.Count; }
        }

        public TRow this[int index]
        {
            get { return (TRow)Rows[index]; }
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
            return (TRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { builder }, null);
        }
    }
}
