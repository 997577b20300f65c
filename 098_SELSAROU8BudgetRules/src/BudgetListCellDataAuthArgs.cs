/*
 * Adds a single DataRow slot, the row being checked, to the shared permission-check arguments; the
 * property stores and returns that reference unchanged.
 */
using System.Data;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 多张报表数据权限方法参数
    /// </summary>
    public class BudgetListCellDataAuthArgs : DataAuthMethodEventArgs
    {
        private DataRow currentrow;

        /// <summary>
        /// 当前行数据
        /// </summary>
        public DataRow CurrentRow
        {
            get { return currentrow; }
            set { currentrow = value; }
        }
    }
}
