/*
 * One row of preview data whose cells are the columns of its own PreviewColumnCollection; both
 * indexers read or write the Value of the column found by position or by name.
 */
namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
    /// <summary>
    /// 预览单行数据
    /// </summary>
    public class PreviewRow
    {
        /// <summary>
        /// Null until it is set, because the constructor creates nothing, so indexing a row before
        /// Columns is assigned throws; PreviewTable.NewRow assigns it.
        /// </summary>
        private PreviewColumnCollection mColumns;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PreviewRow()
        {
        }

        /// <summary>
        /// 行中列集合
        /// </summary>
        public PreviewColumnCollection Columns
        {
            get
            {
                return mColumns;
            }
            set
            {
                mColumns = value;
            }
        }

        /// <summary>
        /// 返回此行指定索引的列的值
        /// </summary>
        /// <param name="index">列索引</param>
        /// <returns>返回列的值</returns>
        public string this[int index]
        {
            get
            {
                return mColumns[index].Value;
            }
            set
            {
                mColumns[index].Value = value;
            }
        }

        /// <summary>
        /// 返回此行指定列名的值
        /// </summary>
        /// <param name="columnName">列名</param>
        /// <returns>返回此行中列名为指定列名的值</returns>
        public string this[string columnName]
        {
            get
            {
                // The lookup by name is done by the column collection, so what happens for an
                // unknown name depends on that collection.
                return mColumns[columnName].Value;
            }
            set
            {
                mColumns[columnName].Value = value;
            }
        }
    }
}
