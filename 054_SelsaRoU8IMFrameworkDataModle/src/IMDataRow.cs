using System.Data;

namespace SelsaRo.U8.IM.Framework.DataModle
{
    /// <summary>Base of the IM typed rows: SetValue is an edit made on a screen (see IMDataTable).</summary>
    public class IMDataRow : DataRow
    {
        protected internal IMDataRow(DataRowBuilder rb) : base(rb)
        {
        }

        /// <summary>Sets the column's value, then raises the table's IMDataColumnChanged for it.</summary>
        public void SetValue(string columnName, object value)
        {
            this[columnName] = value;
            DataColumn column = Table.Columns[columnName];
            IMDataTable table = Table as IMDataTable;
            if (table != null)
            {
                table.OnIMDataColumnChanged(new DataColumnChangeEventArgs(this, column, this[column]));
            }
        }
    }
}
