using System;
using System.Data;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>
    /// A voucher table of one row (the header, or a main record such as a profit's): its properties read
    /// and write the cells of its first current row; the first write to an empty table adds the row.
    /// </summary>
    [Serializable]
    public class EXSingleRowTable : UFDataTable
    {
        public EXSingleRowTable(object innerTable)
            : base(innerTable)
        {
        }

        public EXSingleRowTable(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected EXSingleRowTable(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private DataRow CurrentRow
        {
            get
            {
                foreach (DataRow row in InnerTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                    {
                        return row;
                    }
                }
                return null;
            }
        }

        protected object GetValue(string column)
        {
            DataRow row = CurrentRow;
            return row == null || !InnerTable.Columns.Contains(column) ? DBNull.Value : row[column];
        }

        protected void SetValue(string column, object value)
        {
            DataRow row = CurrentRow;
            object cell = DataValue.ToCell(value);
            if (row == null)
            {
                row = InnerTable.NewRow();
                row[column] = cell;
                InnerTable.Rows.Add(row);
            }
            else if (!object.Equals(row[column], cell))
            {
                row[column] = cell;
            }
        }
    }
}
