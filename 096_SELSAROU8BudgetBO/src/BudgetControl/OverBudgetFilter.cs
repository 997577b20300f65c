/*
 * Carries a bill over-budget filter as an integer filter value plus a name. Both are plain stored
 * fields with no checks, and they default to 0 and null until set.
 */
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO.BudgetControl
{
    #region 预算覆盖控制
    /// <summary>
    /// 单据预算超支过滤
    /// </summary>
    public class OverBudgetFilter
    {
        /// <summary>
        /// 过滤器
        /// </summary>
        private int filter;
        /// <summary>
        /// 过滤器
        /// </summary>
        public int Filter
        {
            get { return this.filter; }
            set { this.filter = value; }
        }

        private string filtername;
        public string FilterName
        {
            get { return filtername; }
            set { filtername = value; }
        }

        public OverBudgetFilter()
        {
        }
    }
    #endregion
}
