using System;

namespace SelsaRo.U8.IM.Common
{
    /// <summary>
    /// One field of a voucher section (table): its name, row (-1 for a header) and value, or the
    /// edit state a rule gives that cell. Two FieldInfos are equal when section and field match.
    /// </summary>
    [Serializable]
    public class FieldInfo
    {
        private string section;
        private string fieldName;
        private int row = -1;
        private object fieldValue;
        private EditState editState;

        public FieldInfo()
        {
        }

        public FieldInfo(string section, string fieldName)
        {
            this.section = section;
            this.fieldName = fieldName;
        }

        public FieldInfo(string section, string fieldName, object fieldValue)
            : this(section, fieldName)
        {
            this.fieldValue = fieldValue;
        }

        public FieldInfo(string section, string fieldName, int row, object fieldValue)
            : this(section, fieldName, fieldValue)
        {
            this.row = row;
        }

        /// <summary>The cell edit state of a rule, for the cell it names.</summary>
        public FieldInfo(string section, EditState state)
            : this(section, state.column)
        {
            this.row = state.Row;
            this.editState = state;
        }

        public string Section
        {
            get { return section; }
            set { section = value; }
        }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }

        public int Row
        {
            get { return row; }
            set { row = value; }
        }

        public object FieldValue
        {
            get { return fieldValue; }
            set { fieldValue = value; }
        }

        /// <summary>The sub-system the field's voucher belongs to.</summary>
        public string SysId { get; set; }

        public EditState EditState
        {
            get { return editState; }
        }

        public override bool Equals(object obj)
        {
            FieldInfo other = obj as FieldInfo;
            return other != null && other.section == section && other.fieldName == fieldName;
        }

        public override int GetHashCode()
        {
            return ((section ?? "") + "." + (fieldName ?? "")).GetHashCode();
        }
    }
}
