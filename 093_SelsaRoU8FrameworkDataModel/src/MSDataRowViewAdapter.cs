/*
 * Implements DataRowViewAdapter by forwarding calls to an ADO.NET DataRowView. Row wraps the
 * view's underlying DataRow in a new UFDataRow on every read.
 */
using System;
using System.Data;

namespace SelsaRo.U8.Framework.DataModel
{
    [Serializable]
    public class MSDataRowViewAdapter : DataRowViewAdapter
    {
        private DataRowView _row;

        internal MSDataRowViewAdapter(DataRowView row)
        {
            _row = row;
        }

        internal override object InnerDataRowView
        {
            get { return _row; }
        }

        internal override void Delete()
        {
            _row.Delete();
        }

        internal override object this[string propertyName]
        {
            get
            {
                return _row[propertyName];
            }
            set
            {
                _row[propertyName] = value;
            }
        }

        internal override bool IsNew
        {
            get { return _row.IsNew; }
        }

        internal override bool IsEdit
        {
            get { return _row.IsEdit; }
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

        internal override UFDataRow Row
        {
            get { return new UFDataRow(_row.Row); }
        }


        internal override void Colone(DataRowViewAdapter soureRow)
        {
            // Values are copied by column position into the underlying row, taken from the
            // source's Row wrapper, whose inner row must be a DataRow.
            _row.Row.ItemArray = ((DataRow)soureRow.Row.InnerRow).ItemArray;
            SetChangeState();
            
        }
        private void SetChangeState()
        {
            // Each column of the view's table is reassigned its own value through the DataRowView
            // indexer, so the writes go through the view rather than straight to the row, one per
            // column.
            foreach (DataColumn col in ((DataRowView)this.InnerDataRowView).DataView.Table.Columns)
            {
                _row[col.ColumnName] = _row[col.ColumnName];
            }
        }
    }
}
