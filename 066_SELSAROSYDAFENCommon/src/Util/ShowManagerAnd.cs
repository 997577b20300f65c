/*
 * Builds a display string from a DataRow by joining the values of the given column names with '&',
 * in array order. An empty column list gives an empty string.
 */
using System;
using System.Data;

namespace SELSARO.SYDAFEN.Common.Util
{
    /// <summary>
    /// ShowManagerAnd 使用＆链接的形式,这个类会单独处理 NodeName字段到CompanyName
    /// </summary>
    [Serializable]
    public class ShowManagerAnd : ShowManager
    {
        //显示的字符的列名
        private string[] strColumns;
        public ShowManagerAnd(string[] strColumns)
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
                for (int i = 1; i < iSize; i++)
                {
                    // An empty NodeName value is replaced by the row's CompanyName, so the row
                    // must have that column; the first column is never replaced. Example: Code C1
                    // with an empty NodeName and CompanyName X gives C1&X.
                    if (strColumns[i] == "NodeName" && row[strColumns[i]].ToString() == "")
                    {
                        str = str + "&" + row["CompanyName"].ToString();
                    }
                    else
                    {
                        str = str + "&" + row[strColumns[i]].ToString();
                    }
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
