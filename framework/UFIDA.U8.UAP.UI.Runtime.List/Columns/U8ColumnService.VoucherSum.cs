namespace UFIDA.U8.UAP.UI.Runtime.List.Columns
{
    public partial class U8ColumnService
    {
        /// <summary>
        /// Switches between the detail and the summed list: the query's select, group and order parts and the grid's
        /// columns follow the new state.
        /// </summary>
        private void ChangeVoucherSumState()
        {
            SetSqlScript();
            SetGridColumns();
        }
    }
}
