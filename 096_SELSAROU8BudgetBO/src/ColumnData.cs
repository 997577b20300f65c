/*
 * Holds one string row per archive item in a DataTable whose rows are ColumnDataRow objects.
 * Column 0 carries the item code and the remaining columns are named by the caller. A Hashtable
 * maps each code to its row; it is built either while BuildTable adds rows or lazily by GetDataRow
 * through BuildRowIndex. GetXml and ReadXml carry column names, cell values, the two row-level
 * extras and the row state. ReadXml rebuilds the schema before loading rows and drops the index so
 * it is rebuilt on the next lookup.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// Item列数据
    /// </summary>
    public class ArchiveColumnData : DataTable, IXmlSerialization
    {
        /// <summary>
        /// Item代码索引
        /// </summary>
        private Hashtable hashDataRows;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ArchiveColumnData(): base()
        {

        }
        /// <summary>
        /// 多态实现以增加自定义列
        /// </summary>
        /// <param name="builder"></param>
        /// <returns></returns>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            // Makes NewRow return a ColumnDataRow, which GetXml and ReadXml cast to in order to
            // reach IsOwnerOrgan and Source.
            return new ColumnDataRow(builder);
        }

        /// <summary>
        /// 建立表结构
        /// 表结构固定包含一个主键和N个列(由columnNames传入)
        /// </summary>
        /// <param name="items">初始化数据的栏目列表</param>
        /// <param name="columnNames">额外列名</param>
        public void BuildTable(ArchiveItemCollection items, ArrayList columnNames)
        {
            // Starts a fresh index so codes from an earlier build are not kept.
            hashDataRows = new Hashtable();
            this.Columns.Clear();
            // The key column gets a new GUID name on each build, so its name cannot clash with a
            // caller's column name. GetXml leaves it out and ReadXml creates a new one.
            this.Columns.Add(Guid.NewGuid().ToString(), typeof(String));
            foreach (String columnName in columnNames)
            {
                this.Columns.Add(columnName, typeof(String));
            }
            DataRow row;
            foreach (ArchiveItem item in items)
            {
                row = NewRow();
                row[0] = item.UniqueCode;
                this.Rows.Add(row);
                // Hashtable.Add throws on a repeated UniqueCode, and by then the row has already
                // joined Rows.
                hashDataRows.Add(item.UniqueCode, row);
            }
        }

        /// <summary>
        /// 建立表结构
        /// </summary>
        /// <param name="columnNames"></param>
        public void BuildTable(ArrayList columnNames)
        {
            // Leaves hashDataRows untouched, so an index from earlier rows survives until
            // ClearIndex or BuildRowIndex replaces it.
            this.Columns.Clear();
            this.Columns.Add(Guid.NewGuid().ToString(), typeof(String));
            foreach (String columnName in columnNames)
            {
                this.Columns.Add(columnName, typeof(String));
            }
        }

        /// <summary>
        /// 加载数据后调用，用来创建Item代码索引
        /// </summary>
        public void BuildRowIndex()
        {
            hashDataRows = new Hashtable();
            String code;
            foreach (DataRow row in this.Rows)
            {
                code = row[0].ToString();
                // A repeated code in column 0 makes Add throw, leaving the index partly built.
                hashDataRows.Add(code, row);
            }
        }

        /// <summary>
        /// 释放索引的内存空间
        /// </summary>
        public void ClearIndex()
        {
            // A null index makes the next GetDataRow call rebuild it from the current rows.
            hashDataRows = null;
        }

        /// <summary>
        /// 通过代码返回DataRow
        /// </summary>
        /// <param name="itemCode"></param>
        /// <returns></returns>
        public DataRow GetDataRow(string itemCode)
        {
            if (hashDataRows == null)
            {
                BuildRowIndex();
            }

            // An unknown code returns null rather than throwing.
            if (hashDataRows.ContainsKey(itemCode))
            {
                return (DataRow)hashDataRows[itemCode];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获到xml
        /// </summary>
        /// <returns></returns>
        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<ColumnData/>");
            //创建列定义
            XmlElement columnNames = doc.CreateElement("ColumnNames");
            doc.DocumentElement.AppendChild(columnNames);
            // Starts at 1 to skip the GUID key column; the code is written as the Code attribute
            // instead.
            for (int i = 1; i < this.Columns.Count; i++)
            {
                XmlElement name = doc.CreateElement("Name");
                name.InnerText = this.Columns[i].ColumnName;
                columnNames.AppendChild(name);
            }

            //创建数据内容
            XmlElement values = doc.CreateElement("ColumnValues");
            doc.DocumentElement.AppendChild(values);
            foreach (DataRow row in this.Rows)
            {
                // Deleted rows are left out, since their current values can no longer be read
                // through the default row version.
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                XmlElement item = doc.CreateElement("Item");
                item.SetAttribute("Code", row[0].ToString());
                item.SetAttribute("IsOwnerOrgan", ((ColumnDataRow)row).IsOwnerOrgan.ToString());
                item.SetAttribute("Source", ((ColumnDataRow)row).Source.ToString());
                item.SetAttribute("RowState", row.RowState.ToString());
                values.AppendChild(item);
                // Values are written in column order without names, so ReadXml maps the nth Value
                // element to column n+1.
                for (int i = 1; i < this.Columns.Count; i++)
                {
                    XmlElement value = doc.CreateElement("Value");
                    item.AppendChild(value);
                    value.InnerText = row[i].ToString();
                }
            }
            return doc.InnerXml;
        }

        /// <summary>
        /// 读取xml
        /// </summary>
        /// <param name="xml"></param>
        public void ReadXml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            ReadXml(doc.DocumentElement);
        }

        /// <summary>
        /// 读取xml
        /// </summary>
        /// <param name="columnDataNode"></param>
        public void ReadXml(XmlNode columnDataNode)
        {
            // Example: ColumnNames holding "A" and "B" produce a table with a new key column plus
            // string columns A and B.
            ArrayList columnNames = new ArrayList();
            XmlNodeList nameNodes = columnDataNode.SelectNodes("ColumnNames/Name");
            foreach (XmlNode nameNode in nameNodes)
            {
                columnNames.Add(nameNode.InnerText);
            }
            BuildTable(columnNames);
            // Clears the index so a later GetDataRow builds it from the rows loaded below.
            ClearIndex();

            XmlNodeList valueNodes = columnDataNode.SelectNodes("ColumnValues/Item");
            String state;
            String code;
            XmlNodeList cells;
            ColumnDataRow row;
            foreach (XmlNode valueNode in valueNodes)
            {
                // RowState and Code are required; if either attribute is missing, the indexer
                // returns null and .Value throws.
                state = valueNode.Attributes["RowState"].Value;
                code = valueNode.Attributes["Code"].Value;
                cells = valueNode.SelectNodes("Value");
                row = (ColumnDataRow)NewRow();
                XmlNode ownerOrganNode = valueNode.Attributes["IsOwnerOrgan"];
                // Rows without an IsOwnerOrgan attribute count as owner rows.
                row.IsOwnerOrgan = true;
                if (ownerOrganNode != null)
                { 
                    row.IsOwnerOrgan =Convert.ToBoolean( ownerOrganNode.Value);
                }
                XmlNode sourceNode = valueNode.Attributes["Source"];
                if (sourceNode != null)
                {
                    // Without a Source attribute the row keeps its Custom default; an unknown name
                    // makes Enum.Parse throw.
                    row.Source = (BGEnum.SourceEnum)Enum.Parse(typeof(BGEnum.SourceEnum), sourceNode.Value);
                }
                row[0] = code;
                for (int i = 0; i < cells.Count; i++)
                { 
                    //处理改变之前的数据
                    XmlAttribute originalValue= cells[i].Attributes["Original"];
                    // When a cell has an Original attribute, that value is loaded first so it
                    // becomes the row's original version; the cell text is applied after
                    // AcceptChanges below.
                    if(originalValue != null)
                    {
                        row[i + 1] = originalValue.Value;
                    }
                    else
                    {
                        row[i + 1] =  cells[i].InnerText;
                    }
                }
                // Adding the row leaves it Added. Rows with any state other than Modified,
                // including Unchanged, stay Added.
                this.Rows.Add(row);
                if (state == "Modified")
                {
                    // AcceptChanges turns the loaded values into the original version before the
                    // current values are written over them.
                    row.AcceptChanges();
                    for (int i = 0; i < cells.Count; i++)
                    {
                        XmlAttribute originalValue= cells[i].Attributes["Original"];
                        if(originalValue != null)
                        {
                            row[i + 1] = cells[i].InnerText;
                        }
                    }
                    // Writing column 0 back to itself still records an edit, so the row ends in
                    // Modified even when no cell had an Original attribute.
                    row[0] =row[0] ;
                }
            }
        }

    }

    /// <summary>
    /// Carries two row-level values that are held on the row object rather than in any column.
    /// </summary>
    public class ColumnDataRow : DataRow
    {
        private bool bOwnerOrgan;
        private string hashKey;
        /// <summary>
        /// Rows start as Custom until a Source is assigned or read from XML.
        /// </summary>
        private BGEnum.SourceEnum source = BGEnum.SourceEnum.Custom;//缺省为自定义栏目

          /// <summary>
         /// 数据行
         /// </summary>
         /// <param name="builder"></param>
        public ColumnDataRow(DataRowBuilder builder)
            : base(builder)
         { 
         }
        public BGEnum.SourceEnum Source
        {
            get { return source; }
            set { source = value; }
        }

        /// <summary>
        /// Defaults to false for rows created directly, while ReadXml sets it to true unless the
        /// attribute says otherwise.
        /// </summary>
        public  bool IsOwnerOrgan
        {
            get
            {
                 return bOwnerOrgan;
             }
             set
             {
                bOwnerOrgan = value;
              }
           }

         public string HashKey
         {
             get
                  {
                     return hashKey;
                  }
             set
              {
                 this.hashKey = value;
           }
        }

    }  
}
