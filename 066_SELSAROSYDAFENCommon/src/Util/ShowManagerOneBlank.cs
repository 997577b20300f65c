using System.Data;

namespace SELSARO.SYDAFEN.Common.Util
{
    /// <summary> 返回在节点中显示的名称 </summary>
    //显示内容为：第一列+右边一个空格+下边连续两列
    [System.Serializable()]
    public class ShowManagerOneBlank : ShowManager
    {
        string[] strColumns;

        public ShowManagerOneBlank(string[] strColumns)
        {
            this.strColumns = strColumns;
        }
        /// <summary>
        /// Joins the first column, then single-space separated middle columns, then the last two
        /// columns with no space between them. Example with columns {a,b,c} gives "a b"+"c", and
        /// with columns {a,b} gives "a b". With one column, that column is repeated after the blank.
        /// </summary>
        public string Show(DataRow row)
        {
            string text;
            int size = strColumns.Length;

            if (size > 0)
            {
                text = row[strColumns[0]].ToString();

                for (int i = 1; i < size - 2; i++)
                {
                    //每列之间相距一个空格
                    text = text + " " + row[strColumns[i]].ToString();
                }

                //倒数第二列与最后一列之间没有空格
                text = text + " " + (size > 2 ? row[strColumns[size - 2]].ToString() : "") + row[strColumns[size - 1]].ToString();

            }
            else
            {
                text = "";
            }

            return text;
        }
    }
}
