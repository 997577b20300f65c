using System;
using System.Windows.Forms;

namespace SelsaRo.U8.Ex.CustomControls
{
    public partial class BodyGrid
    {
        private bool allowNew = true;
        private bool allowDelete = true;

        /// <summary>F3 asks the owner to find the next row matching its search text.</summary>
        public event EventHandler Searching;

        /// <summary>Whether Insert asks to add a row (AddingRow).</summary>
        public bool AllowNew
        {
            get { return allowNew; }
            set { allowNew = value; }
        }

        /// <summary>Whether Delete asks to delete the current row (DeletingRow).</summary>
        public bool AllowDelete
        {
            get { return allowDelete; }
            set { allowDelete = value; }
        }

        /// <summary>
        /// Runs before the grid's own key handling, so F3 searches and the Insert and Delete keys
        /// are dropped when adding or deleting is not allowed.
        /// </summary>
        public override bool PreProcessMessage(ref Message msg)
        {
            const int WM_KEYDOWN = 0x100;
            if (msg.Msg == WM_KEYDOWN)
            {
                Keys key = (Keys)(int)msg.WParam | ModifierKeys;
                if (key == Keys.F3 && Searching != null)
                {
                    Searching(this, EventArgs.Empty);
                    return true;
                }
                if ((key == Keys.Insert && !allowNew) || (key == Keys.Delete && !allowDelete))
                    return true;
            }
            return base.PreProcessMessage(ref msg);
        }
    }
}
