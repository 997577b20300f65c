/*
 * Carries the row, column name and proposed value of a column change. MSDataTableAdapter fills it
 * through the internal constructor and Initialize, and after ColumnChanging subscribers run it
 * copies ProposedValue back to the DataTable's event, so writing ProposedValue changes the value
 * that gets stored.
 */
using System;

namespace SelsaRo.U8.Framework.DataModel
{
    /// <summary>
    /// 表示与发生更改的列相关的事件。
    /// </summary>
    [Serializable]
    public class UFDataColumnChangeEventArgs : EventArgs
    {
        #region 自有函数
        //发生更改的列的名称
        private string _columnName;
        //表示列的建议值
        private object _proposedValue;
        //UFDataRow对象
        private UFDataRow _row;

        /// <summary>
        /// 获取发生改变的列的名称
        /// </summary>
        public string ColumnName
        {
            get
            {
                return _columnName;
            }
        }

        /// <summary>
        /// 获取被改变的行
        /// </summary>
        public UFDataRow Row
        {
            get
            {
                return _row;
            }
            set
            {
                _row = value;
            }
        }

        /// <summary>
        /// 获取被改变的行所在的表
        /// </summary>
        public UFDataTable Table
        {
            get
            {
                // Reads the row wrapper's Table, which stays null unless SetTable or RowStateEx
                // has set it; rows wrapped for MSDataTableAdapter events have none.
                return _row.Table;
            }
        }

        /// <summary>
        /// 获取或设置列的建议值
        /// </summary>
        public object ProposedValue
        {
            get
            {
                return _proposedValue;
            }
            set
            {
                _proposedValue = value;
            }
        }
        #endregion 自有函数

        /// <summary>
        /// 初始化“UFDataColumnChangeEventArgs”类的新实例
        /// WARNING: 不推荐手动创建一个“UFDataColumnChangeEventArgs” 新的实例
        /// </summary>
        internal UFDataColumnChangeEventArgs() { }

        /// <summary>
        /// 初始化“UFDataColumnChangeEventArgs”类的新实例
        /// </summary>
        /// <param name="row"></param>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        public UFDataColumnChangeEventArgs(UFDataRow row, string columnName, object value)
        {
            this.Initialize(row, columnName, value);
        }

        #region 内部使用
        //初始化成员变量
        internal void Initialize(UFDataRow row, string columnName, object value)
        {
            // The internal constructor leaves all three fields unset until this runs.
            _row = row;
            _columnName = columnName;
            _proposedValue = value;
        }
        #endregion 内部使用
    }
}
