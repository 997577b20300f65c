/*
 * Implements DataRowAdapter by forwarding each call to a wrapped ADO.NET DataRow. Colone copies
 * another row's values in and then writes every column back to itself.
 */
using System;
using System.Data;

namespace SelsaRo.U8.Framework.DataModel
{
    [Serializable]
    class MSDataRowAdapter : DataRowAdapter
    {
        private DataRow _row;

        internal MSDataRowAdapter(DataRow row)
        {
            _row = row;
        }

        

        internal override object InnerRow
        {
            get { return _row; }
        }

        internal override UFDataRowState RowState
        {
            get
            {
                // The ADO.NET row state is cast by number, so Modified (16) becomes the
                // UFDataRowState member valued 16.
                return (UFDataRowState)_row.RowState;
            }
        }

        internal override void Delete()
        {
            _row.Delete();
        }

        internal override object this[string columnName]
        {
            get
            {
                return _row[columnName];
            }
            set
            {
                _row[columnName] = value;
            }
        }

        internal override object this[int index]
        {
            get
            {
                return _row[index];
            }
            set
            {
                _row[index] = value;
            }
        }

        internal override bool IsNull(string columnName)
        {
            return _row.IsNull(columnName);
        }

        internal override void SetNull(string columnName)
        {
            _row[columnName] = DBNull.Value;
        }

        internal override void AcceptChanges()
        {
            _row.AcceptChanges();
        }

        internal override void RejectChanges()
        {
            _row.RejectChanges();
        }

        internal override void BeginEdit()
        {
            _row.BeginEdit();
        }

        internal override void CancelEdit()
        {
            _row.CancelEdit();
        }

        internal override void EndEdit()
        {
            _row.EndEdit();
        }

        internal override void Colone(DataRowAdapter soureRow)
        {
            
            // ItemArray copies values by column position, not by name, so the source row needs the
            // same column order; the cast requires the source adapter to wrap a DataRow.
            _row.ItemArray = ((DataRow)soureRow.InnerRow).ItemArray;
            SetChangeState();
            
        }
        private void SetChangeState()
        {
            // Assigning each column its current value runs the DataRow setter once per column, so
            // the table's column change events fire for every column after the copy.
            foreach (DataColumn col in _row.Table.Columns)
            {
                _row[col.ColumnName] = _row[col.ColumnName];
            }
        }
    }
}
