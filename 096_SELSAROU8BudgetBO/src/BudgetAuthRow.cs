/*
 * Gives a budget authority row an integer column indexer: reads go straight to GetByIndex, while
 * writes turn the position into a key through GetKeyList and store the value through the row's
 * key-based indexer.
 */
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// 预算权限行类，继承自IBudgetAuthDataRow,代表一行预算权限信息
    /// </summary>
    public class BudgetAuthRow : IBudgetAuthDataRow
    {
        public BudgetAuthRow()
            : base()
        {

        }

        /// <summary>
        /// 读写给定列各的值。
        /// </summary>
        public object this[int ColumnIndex]
        {
            get
            {
                return GetByIndex(ColumnIndex);
            }
            set
            {
                this[GetKeyList()[ColumnIndex]] = value;
            }

        }       
    }
}
