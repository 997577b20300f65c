/*
 * Holds a whole DataSet and the DataRow currently being checked on top of the shared
 * permission-check arguments, so a rule can test one row of a batch while still reaching every
 * table in the set.
 */
using System.Data;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 批量报表数据权限方法参数
    /// </summary>
    public class BudgetCellListDataAuthArgs : DataAuthMethodEventArgs
    {
        private DataSet dataset;
        private DataRow currentrow;
        /// <summary>
        /// 批量报表数据
        /// </summary>
        public DataSet ListData
        {
            get { return dataset; }
            set { dataset = value; }
        }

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
