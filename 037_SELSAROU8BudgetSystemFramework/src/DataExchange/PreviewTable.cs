/*
 * A preview table made of a column list and a row list, each created on first access. Rows come
 * from NewRow, which gives each row the result of Columns.Copy() as its own cells. ReadDataSet
 * fills a table from a DataTable, using a Hashtable that maps source column names (keys) to
 * preview column names (values). GetXml writes the header names and each row's cell values as a
 * <Table> document.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;

namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
    /// <summary>
    /// 预览表数据
    /// </summary>
    public class PreviewTable
    {
        private PreviewRowCollection mRows;

        private PreviewColumnCollection mColumns;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PreviewTable()
        {

        }

        /// <summary>
        /// 行集合
        /// </summary>
        public PreviewRowCollection Rows
        {
            get
            {
                if (mRows == null)
                {
                    mRows = new PreviewRowCollection();
                }

                return mRows;
            }
        }

        /// <summary>
        /// 列集合
        /// </summary>
        public PreviewColumnCollection Columns
        {
            get
            {
                if (mColumns == null)
                {
                    mColumns = new PreviewColumnCollection();
                }

                return mColumns;
            }
        }

        /// <summary>
        /// 新建一行
        /// </summary>
        /// <returns>返回一个新建行</returns>
        public PreviewRow NewRow()
        {
            PreviewRow row = new PreviewRow();

            // Columns are read here, when the row is created, so define the columns before making
            // rows.
            row.Columns = Columns.Copy();

            return row;
        }

        /// <summary>
        /// 返回Xml
        /// </summary>
        /// <returns>返回Xml字符串</returns>
        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<Table></Table>");
            XmlElement root = doc.DocumentElement;

            XmlElement Cols = doc.CreateElement("Cols");
            // Output shape:
            // <Table><Cols><ColName>…</ColName></Cols><Rows><Row><ColValue>…</ColValue></Row></Rows></Table>;
            // values are matched to names by position only.
            foreach (PreviewColumn tmpCol in Columns)
            {
                XmlNode node = doc.CreateElement("ColName");
                node.InnerText = tmpCol.ColumnName;
                Cols.AppendChild(node);
            }
            root.AppendChild(Cols);

            XmlElement Rows = doc.CreateElement("Rows");
            foreach (PreviewRow tmpRow in this.Rows)
            {
                XmlElement Row = doc.CreateElement("Row");
                foreach (PreviewColumn tmpCol in tmpRow.Columns)
                {
                    XmlNode node = doc.CreateElement("ColValue");
                    // InnerText escapes characters such as < and &, so values are stored as text,
                    // not as markup.
                    node.InnerText = tmpCol.Value;
                    Row.AppendChild(node);
                }
                Rows.AppendChild(Row);
            }
            root.AppendChild(Rows);

            return doc.InnerXml;
        }

        /// <summary>
        /// 读取DataTable
        /// </summary>
        /// <param name="dt">数据表</param>
        /// <param name="ht">HashTable</param>
        /// <returns>返回预览表</returns>
        public static PreviewTable ReadDataSet(DataTable dt, Hashtable ht)
        {
             PreviewTable pt= new PreviewTable();

             // Hashtable enumeration order is unspecified, so column order follows the hashtable,
             // not the DataTable; both loops walk the same unchanged hashtable and so visit its
             // keys in the same order.
             foreach(DictionaryEntry word in ht)
             {
                 PreviewColumn column = new PreviewColumn(word.Value.ToString());

                 pt.Columns.Add(column);
             }

             for (int i = 0; i < dt.Rows.Count; i++)
             {
                 PreviewRow row = pt.NewRow();

                 foreach (DictionaryEntry word in ht)
                 {
                     // Keys missing from the DataTable are skipped, leaving that cell as NewRow
                     // made it. Example: ht maps "cCode" to "编码", so the source value in column
                     // cCode is written to row["编码"].
                     if (dt.Columns.Contains(word.Key.ToString()))
                     {
                         // A DBNull value becomes an empty string through ToString.
                         row[word.Value.ToString()] = dt.Rows[i][word.Key.ToString()].ToString();
                     }
                 }

                 pt.Rows.Add(row);
             }

             return pt;
        }
    }
}
