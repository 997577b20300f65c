namespace SelsaRo.U8.Ex.CustomControls
{
    public partial class DataGridPropertyEditorColumn
    {
        /// <summary>True locks the column's editor: its value can then be neither typed nor referenced.</summary>
        public bool bUnableEditor
        {
            get { return Editor.ReadOnly; }
            set
            {
                Editor.ReadOnly = value;
                ReadOnly = value;
            }
        }
    }
}
