/*
 * Shows the value of one named column of a DataRow as text.
 */
using System;
using System.Data;

namespace SELSARO.SYDAFEN.Common.Util
{
    /// <summary>
    /// ShowManagerSimple取出非重命名列
    /// </summary>
    [Serializable]
    public class ShowManagerSimple : ShowManager
    {
        //显示的字符的列名
        private string strColumn;
        public ShowManagerSimple(string strColumn)
        {
            //strColumn值必须合法，否则抛出异常。
            this.strColumn = strColumn;
        }
        
        /// <summary>
        /// 重写父类的方法
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public string Show(DataRow row)
        { 
            // DBNull gives an empty string, and a column name the row lacks throws from the
            // indexer.
            return row[strColumn].ToString();
        }
    }
}
