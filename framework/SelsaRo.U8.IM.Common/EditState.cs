using System;

namespace SelsaRo.U8.IM.Common
{
    /// <summary>
    /// Whether a cell (column, and row for a detail cell; -1 for a header cell) may be edited.
    /// The enum's names come in several spellings across the screens; each stands for one of
    /// read-only, read-write, or editable even where the row is otherwise locked.
    /// </summary>
    [Serializable]
    public class EditState
    {
        public enum EditStateEnum
        {
            ReadOnly = 0,
            readOnly = ReadOnly,
            Forbidden = ReadOnly,
            NoEdit = ReadOnly,
            CanNotEdit = ReadOnly,
            NotEditable = ReadOnly,
            Locked = ReadOnly,
            Off = ReadOnly,
            Frozen = ReadOnly,
            ReadWrite = 1,
            CanEdit = ReadWrite,
            Editable = ReadWrite,
            Able = ReadWrite,
            On = ReadWrite,
            Unlocked = ReadWrite,
            forceEdit = 2
        }

        public string column;
        private int row = -1;
        private EditStateEnum state;

        public EditState(string column, EditStateEnum state)
        {
            this.column = column;
            this.state = state;
        }

        public EditState(int row, string column, EditStateEnum state)
            : this(column, state)
        {
            this.row = row;
        }

        public int Row
        {
            get { return row; }
        }

        public EditStateEnum State
        {
            get { return state; }
        }
    }
}
