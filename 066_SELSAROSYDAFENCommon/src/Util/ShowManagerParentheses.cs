/*
 * Formats a DataRow as its first column, then any middle columns separated by spaces, then the
 * last two columns inside parentheses.
 */
using System;
using System.Data;

namespace SELSARO.SYDAFEN.Common.Util
{
    /// <summary>
    /// ShowManagerParentheses显示括号
    /// </summary>
    [Serializable]
    public class ShowManagerParentheses : ShowManager 
    {
        //显示的字符的列名
        private string[] strColumns;
        public ShowManagerParentheses(string[] strColumns)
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
                str = row[strColumns[0]].ToString();
                // Example: columns A, B, C and D with values a, b, c and d give "a b(c d)". With
                // two columns the first value appears twice, as "a(a b)". With one column the
                // index iSize - 2 is -1, which throws.
                for (int i = 1; i < iSize - 2; i++)
                {
                    str = str + " " + row[strColumns[i]].ToString();
                }

                str = str + '(' + row[strColumns[iSize - 2]].ToString() + " " + row[strColumns[iSize - 1]].ToString()+ ')';
            }
            else
            {
                str = "";
            }

            return str;
        }
    }
}
