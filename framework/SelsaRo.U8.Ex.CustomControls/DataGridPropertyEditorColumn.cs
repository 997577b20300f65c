/*
 * A grid text column whose values come from a PropertyEditor, which it creates and owns; each
 * ValueChanged of the editor writes the editor's value into the grid's current cell. PropertyType
 * and StandardValues pass straight through to that editor.
 */
using System;
using System.Windows.Forms;

namespace SelsaRo.U8.Ex.CustomControls
{
    /// <summary>A grid column edited through a PropertyEditor; the reference's text is written to the cell.</summary>
    public partial class DataGridPropertyEditorColumn : DataGridTextBoxColumn
    {
        private readonly PropertyEditor editor = new PropertyEditor();

        public DataGridPropertyEditorColumn()
        {
            editor.ValueChanged += delegate
            {
                // A column not yet in a table style bound to a grid has nowhere to write, so the
                // change is dropped.
                if (DataGridTableStyle != null && DataGridTableStyle.DataGrid != null)
                {
                    DataGrid grid = DataGridTableStyle.DataGrid;
                    // The value goes to whichever cell has focus, not to a cell tied to this
                    // column.
                    grid[grid.CurrentCell] = editor.Value;
                }
            };
        }

        public PropertyEditor Editor
        {
            get { return editor; }
        }

        public Type PropertyType
        {
            get { return editor.PropertyType; }
            set { editor.PropertyType = value; }
        }

        public string StandardValues
        {
            get { return editor.StardardValues; }
            set { editor.StardardValues = value; }
        }

        /// <summary>Paints the cell as the other text cells.</summary>
        public bool SamePaintStyle { get; set; }
    }
}
