/*
 * Holds the report-table DataSet and the DataRow being checked on top of the shared
 * permission-check arguments; CtrlReportDataAuth builds its permission list from such a row.
 */
using System.Data;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 控制指标报告表权限方法参数
    /// </summary>
    public class CtrlReportDataAuthArgs : DataAuthMethodEventArgs
    {
        private DataSet dataset;
        private DataRow currentrow;
        /// <summary>
        /// 报告表数据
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
