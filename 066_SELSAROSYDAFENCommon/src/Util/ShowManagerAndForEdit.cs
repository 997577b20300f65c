/*
 * Joins the values of the given columns of a DataRow with '&', in array order, without
 * substituting any values. An empty column list gives an empty string.
 */
using System;
using System.Data;

namespace SELSARO.SYDAFEN.Common.Util
{
    /// <summary>
    /// ShowManagerAndForEdit 使用＆链接的形式,这个类在编辑情况下使用
    /// </summary>
    [Serializable]
    public class ShowManagerAndForEdit : ShowManager
    {
        //显示的字符的列名
        private string[] strColumns;
        public ShowManagerAndForEdit(string[] strColumns)
        {
            //strColumn值必须合法，否则抛出异常。
            this.strColumns = strColumns;
        }
        public string Show(DataRow row)
        {
            string str;
            int iSize = strColumns.Length;
            if (iSize > 0)
            {
                // Example: columns A, B and C with values 1, empty and 3 give 1&&3. A column name
                // the row lacks throws from the indexer.
                str = row[strColumns[0]].ToString();
                for (int i = 1; i < iSize; i++)
                {
                    str = str + "&" + row[strColumns[i]].ToString();
                }
            }
            else
            {
                str = "";
            }

            return str;
        }
    }
}
