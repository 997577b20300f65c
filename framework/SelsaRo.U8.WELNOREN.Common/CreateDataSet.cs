using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>
    /// Builds the DataSet a list screen shows: its tables by name, text columns, rows filled column
    /// by column (SetColData writes the last row appended). Clear empties the rows and keeps the
    /// columns.
    /// </summary>
    public class CreateDataSet
    {
        private readonly DataSet __ds = new DataSet();

        public DataSet DataSet
        {
            get { return __ds; }
        }

        public MyTable this[string tableName]
        {
            get { return new MyTable(__ds.Tables[tableName]); }
        }

        public void AppendTable(string tableName)
        {
            if (!__ds.Tables.Contains(tableName)) __ds.Tables.Add(tableName);
        }

        public void Clear()
        {
            __ds.Clear();
        }

        /// <summary>One table of the DataSet.</summary>
        public class MyTable
        {
            private readonly DataTable __table;

            public MyTable(DataTable table)
            {
                __table = table;
            }

            public DataTable Table
            {
                get { return __table; }
            }

            public void AppendCols(params string[] columnNames)
            {
                foreach (string name in columnNames)
                {
                    if (!__table.Columns.Contains(name)) __table.Columns.Add(name, typeof(string));
                }
            }

            public void AppendNewRow()
            {
                __table.Rows.Add(__table.NewRow());
            }

            /// <summary>Writes the value's text to the column of the last row; null is written as empty.</summary>
            public void SetColData(string columnName, object value)
            {
                __table.Rows[__table.Rows.Count - 1][columnName] = value == null || value is DBNull ? (object)DBNull.Value : Convert.ToString(value);
            }
        }
    }
}
