using System;

namespace SelsaRo.U8.Framework.DataModel
{
    /// <summary>
    /// Represents a cell state of data changes。
    /// </summary>
    [Serializable]
    public class ChangeCell
    {
        /// <summary>
        /// The column name, change state and value are set only through the constructor and the
        /// setters.
        /// </summary>
        string _columnname;
        CellChangeState _state;
        object _value;
        /// <summary>
        /// This field is never assigned anywhere in this class.
        /// </summary>
        UFDataRow _row;

        /// <summary>
        /// Constructs a new cell state of data changes object.
        /// </summary>
        /// <param name="columnname">Column name</param>
        /// <param name="state">State</param>
        /// <param name="value">Value</param>
        public ChangeCell(string columnname, CellChangeState state, object value)
        {
            // The value is stored as given, with no check against the column type.
            _columnname = columnname;
            _state = state;
            _value = value;
        }

        /// <summary>
        /// Gets or sets the name of the column.
        /// </summary>
        /// <value>The name of the column.</value>
        public string ColumnName
        {
            get { return _columnname; }
            set { _columnname = value; }
        }

        /// <summary>
        /// Gets or sets a <see cref="CellChangeState"/> object indicating the current state of the data cell.
        /// </summary>
        /// <value>The state.</value>
        public CellChangeState State
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

    }
}
