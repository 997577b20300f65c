/*
 * Holds a code and a name for a target side column. Values are stored as given, with no
 * validation, and a column made with the empty constructor has both null until they are set.
 */
namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// 指标边栏类
    /// </summary>
    public class TargetColumn
    {
        #region 变量

        //代码
        private string columnCode;

        //名称
        private string columnName;

        #endregion

        #region 属性

        /// <summary>
        /// 边栏编码
        /// </summary>
        public string Code
        {
            get
            {
                return columnCode;
            }
            set
            {
                columnCode = value;
            }
        }

        /// <summary>
        /// 边栏名称
        /// </summary>
        public string Name
        {
            get
            {
                return columnName;
            }
            set
            {
                columnName = value;
            }
        }
        #endregion

        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="code">编码</param>
        /// <param name="name">名称</param>
        public TargetColumn(string code, string name)
        {
            // Assigns through the Code and Name setters, so construction and later assignment
            // store values the same way.
            Code = code;

            Name = name;
        }

        /// <summary>
        /// 空的构造方法
        /// </summary>
        public TargetColumn()
        {
        }

        #endregion

    }
}
