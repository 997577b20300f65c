/*
 * Joins the values of the given columns of a DataRow with single spaces, in array order. An empty
 * column list gives an empty string.
 */
using System;
using System.Data;

namespace SELSARO.SYDAFEN.Common.Util
{
     /// <summary>
    /// ShowManagerBlank空格分割
    /// </summary>
    [Serializable]
    public class ShowManagerBlank : ShowManager
    {
        //显示的字符的列名
        private string[] strColumns;
        public ShowManagerBlank(string[] strColumns)
        {
            
            //strColumn值必须合法，否则抛出异常。
            this.strColumns = strColumns;
        }
        /// <summary>
        /// 重写父类的方法
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public string Show(DataRow row)
        {
            string str;
            int iSize = strColumns.Length;
            if(iSize > 0)
            {
                // Example: values 01 and Cash give "01 Cash". A DBNull value shows as empty text,
                // which leaves a doubled space between its neighbours.
                str = row[strColumns[0]].ToString();
                for(int i=1; i < iSize; i ++)
                {
                    str=str +" " + row[strColumns[i]].ToString();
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
