using System;
using System.Data;

namespace SELSARO.SYDAFEN.Common.Util
{
    /// <summary>
    /// ShowManagerBracket 括号
    /// </summary>
    [Serializable]
    public class ShowManagerBracket : ShowManager
    {
        /// <summary>
        /// 第一列名称
        /// </summary>
        private string firstColumn;
        /// <summary>
        /// 括号内的列名称
        /// </summary>
        private string bracketColumn;
        /// <summary>
        /// 标准构造函数
        /// </summary>
        /// <param name="firstColumn">括号外的列名</param>
        /// <param name="bracketColumn">括号内的列名</param>
        public ShowManagerBracket(string firstColumn, string bracketColumn)
        {
            this.firstColumn = firstColumn;
            this.bracketColumn = bracketColumn;
        }

        /// <summary>
        /// 实现基类方法,指定括号外的列和内部的列
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public string Show(DataRow row)
        {
            // Example: a firstColumn value "Sales" and a bracketColumn value "01" give "Sales
            // [01]". DBNull in either shows as empty, as in "Sales []". Both names must be columns
            // of the row.
            return row[firstColumn].ToString() + " [" + row[bracketColumn].ToString() + "]";
        }

    }
}
