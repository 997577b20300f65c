using System;
using System.Data;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>
    /// A typed row of a voucher's detail table: its properties read and write the cells of the row it
    /// shows (DBNull reads as the UFNull value of the property's type; writing that value stores DBNull).
    /// </summary>
    [Serializable]
    public class EXDataItem : UFDataRowView
    {
        public EXDataItem(object innerRowView)
            : base(innerRowView)
        {
        }

        /// <summary>The row's value of a column, or DBNull when the table has no such column.</summary>
        protected object GetValue(string column)
        {
            DataRow row = (DataRow)Row.InnerRow;
            return row.Table.Columns.Contains(column) ? row[column] : DBNull.Value;
        }

        /// <summary>Writes a column when the value differs, so an unchanged write leaves the row as it was.</summary>
        protected void SetValue(string column, object value)
        {
            DataRow row = (DataRow)Row.InnerRow;
            object cell = DataValue.ToCell(value);
            if (!object.Equals(row[column], cell))
            {
                row[column] = cell;
            }
        }
    }
}
