using System;

namespace SelsaRo.U8.Framework.DataModel
{
    /// <summary>
    /// Represents a cell state of edit data changes。
    /// </summary>
    [Serializable]
    public class EditChangeCell
    {
        /// <summary>
        /// The columnname
        /// </summary>
        string _columnname;
        /// <summary>
        /// The state
        /// </summary>
        CellEditState _state;
        /// <summary>
        /// The row
        /// </summary>
        UFDataRow _row;

        /// <summary>
        /// Constructs a new cell state of edit data changes object.
        /// </summary>
        /// <param name="columnname">Column name</param>
        /// <param name="state">CellEditState.</param>
        public EditChangeCell(string columnname, CellEditState state)
        {
            // Only the name and the edit state are recorded. Unlike ChangeCell, no value is kept.
            _columnname = columnname;
            _state = state;
        }

        /// <summary>
        /// Gets or sets the name of the column.
        /// </summary>
        /// <value>The name of the column.</value>
        public string ColumnName
        {
            // Both the column name and the edit state can be replaced after construction.
            get { return _columnname; }
            set { _columnname = value; }
        }

        /// <summary>
        /// Gets or sets a <see cref="CellEditState"/> object indicating the current state of the data cell.
        /// </summary>
        /// <value>The state.</value>
        public CellEditState State
        {
            get { return _state; }
            set { _state = value; }
        }
    }
}
