/*
 * Keeps a snapshot of a DataSet so that Undo can put it back, and logs each column change made
 * outside an undo as a change cell. The constructor subscribes to the ColumnChanged event of every
 * table and takes the first snapshot through Add. Record replaces the snapshot, and Undo clears
 * the data set and merges the snapshot back while the undoing flag stops the logging. Detach
 * unsubscribes from the tables. The change list grows until ClearChangeCells and does not depend
 * on Record.
 */
using System.Collections;
using System.Data;

namespace SelsaRo.U8.EX.Framework.Memento
{
    /// <summary>The recorder of a System.Data.DataSet: a copy of the data set is the memento.</summary>
    public class DataSetRecorder : IRecorder
    {
        private readonly DataSet dataSet;
        /// <summary>
        /// Tables already subscribed, so a repeated Add subscribes only tables added since and
        /// never the same table twice.
        /// </summary>
        private readonly ArrayList tables = new ArrayList();
        private readonly ArrayList changeCells = new ArrayList();
        /// <summary>
        /// Null when there is no data set; Undo then does nothing.
        /// </summary>
        private DataSet memento;
        /// <summary>
        /// True only inside Undo, so the ColumnChanged events that the merge raises are not logged
        /// as user changes.
        /// </summary>
        private bool undoing;

        public DataSetRecorder(DataSet dataSet)
        {
            this.dataSet = dataSet;
            Add();
        }

        public bool Undoing
        {
            get { return undoing; }
        }

        public void Record()
        {
            if (dataSet == null)
            {
                memento = null;
                return;
            }
            // A plain DataSet: Copy() would run a typed data set's constructor, which makes a recorder again.
            memento = new DataSet();
            memento.Merge(dataSet);
        }

        public void Undo()
        {
            if (memento == null)
                return;
            undoing = true;
            try
            {
                // Clearing first drops rows added since Record; the merge with preserveChanges
                // false then writes the snapshot's values over the rows, and
                // MissingSchemaAction.Ignore adds no columns or tables from it.
                dataSet.Clear();
                dataSet.Merge(memento, false, MissingSchemaAction.Ignore);
            }
            finally
            {
                // Reset in finally even when the merge throws, so later edits are logged again.
                undoing = false;
            }
        }

        public void Add()
        {
            if (dataSet == null)
                return;
            foreach (DataTable table in dataSet.Tables)
            {
                if (!tables.Contains(table))
                {
                    table.ColumnChanged += Table_ColumnChanged;
                    tables.Add(table);
                }
            }
            // Every Add records, so the Undo point becomes the current state.
            Record();
        }

        public void Detach()
        {
            foreach (DataTable table in tables)
                table.ColumnChanged -= Table_ColumnChanged;
            tables.Clear();
        }

        public IList GetChangeCells()
        {
            // Returns the live list, so it also shows cells logged after this call.
            return changeCells;
        }

        public void ClearChangeCells()
        {
            changeCells.Clear();
        }

        private void Table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (undoing)
                return;
            DataTable table = (DataTable)sender;
            // Rows.IndexOf gives -1 for a row that is not in the table's Rows; ProposedValue is
            // the value being set.
            changeCells.Add(new ChangeCell(table.TableName, e.Column.ColumnName, table.Rows.IndexOf(e.Row), e.ProposedValue));
        }

        private class ChangeCell : IChangeCell
        {
            private readonly string tableName;
            private readonly string columnName;
            private readonly int rowIndex;
            private readonly object newValue;

            public ChangeCell(string tableName, string columnName, int rowIndex, object newValue)
            {
                this.tableName = tableName;
                this.columnName = columnName;
                this.rowIndex = rowIndex;
                this.newValue = newValue;
            }

            public string TableName { get { return tableName; } }
            public string ColumnName { get { return columnName; } }
            public int RowIndex { get { return rowIndex; } }
            public object NewValue { get { return newValue; } }
        }
    }
}
