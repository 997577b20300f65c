using System;
using System.Windows.Forms;

namespace SelsaRo.U8.Ex.CustomControls
{
    /// <summary>
    /// The grid of a voucher body or a list. Insert asks to add a row (AddingRow) and Delete to
    /// delete the current one (DeletingRow); the owner decides, the grid does not.
    /// </summary>
    public partial class BodyGrid : DataGrid
    {
        public event EventHandler AddingRow;
        public event EventHandler DeletingRow;

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Insert && AddingRow != null)
            {
                AddingRow(this, EventArgs.Empty);
                return true;
            }
            if (keyData == Keys.Delete && DeletingRow != null && IsSelected(CurrentRowIndex))
            {
                DeletingRow(this, EventArgs.Empty);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
