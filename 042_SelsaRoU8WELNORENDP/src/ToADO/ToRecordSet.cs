/*
 * Serializes a DataTable into the XML rowset format that ADO reads as a recordset: a schema
 * section with one s:AttributeType per column, then an rs:data section holding the rows. The
 * one-argument DataTableToXml, and DataTableToXml(dt, false), write compact markup whose column
 * types come from ConvertUtility. DataTableToXml(dt, true) writes indented markup built from the
 * public static header strings and declares every column as a string. Both public paths produce
 * row elements through DPObject.XmlDataCreator in a NewDataRow, AddData, EndDataRow cycle, and
 * PushData returns the collected rows to be placed inside rs:data.
 */
using System;
using System.Text;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DP.ToADO
{
    /// <summary>
    /// 本类完成将 .Net 数据类型转换为 OLEDB 数据类型的工作
    /// </summary>
    /// <remarks>
    /// 微软的用于显示 DataGrid的 ADO 框架要求输入参数是一种特殊的 xml格式，本类就是完成 .Net 数据到这种特殊 xml格式的转换
    /// </remarks>
    public sealed class ToRecordSet
    {
        /// <summary>
        /// These header pieces are used only by the formatted overload. They are public and not
        /// readonly, so any assignment changes the output of every later formatted call.
        /// </summary>
        public static string RecordSet_Head1 = "<xml xmlns:s='uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882'\r\n";
        public static string RecordSet_Head2 = "\txmlns:dt='uuid:C2F41010-65B3-11d1-A29F-00AA00C14882'\r\n";
        public static string RecordSet_Head3 = "\txmlns:rs='urn:schemas-microsoft-com:rowset'\r\n";
        public static string RecordSet_Head4 = "\txmlns:z='#RowsetSchema'>\r\n";
        public static string RecordSet_ParentNode = "<s:Schema id='RowsetSchema'>\r\n";
        public static string RecordSet_StartNode = "\t<s:ElementType name='row' content='eltOnly' rs:updatable='true'>\r\n";
        /// <summary>
        /// Closes the row ElementType and the Schema, and is appended after the last column and
        /// before rs:data.
        /// </summary>
        public static string RecordSet_EndNode = "\t\t<s:extends type='rs:rowbase'/>\r\n\t</s:ElementType>\r\n</s:Schema>\r\n";
        
        private ToRecordSet()
        {
        }
        /// <summary>
        /// 将 .Net中的 DataTable 对象转换为 Oledb中的 recordset 的 XML，必须为未格式化的xml格式
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string DataTableToXml(DataTable dt)
        {
            // Delegates to the variant that collects row markup through XmlDataCreator.
            return __DataTableToXml_StringBuilder(dt);
            
        }
        /// <summary>
        /// Builds the compact layout by string concatenation and writes each row directly as a
        /// z:row element, with one name="value" attribute per column, instead of going through
        /// XmlDataCreator.
        /// </summary>
        private static string __DataTableToXml_String(DataTable dt)
        {
            
            string xmlStr = string.Empty;
            string xmlColumns = string.Empty;
            int column = 0;
            System.Collections.ArrayList columnNames = new System.Collections.ArrayList();

            xmlStr += "<xml xmlns:s=\"uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882\" xmlns:dt=\"uuid:C2F41010-65B3-11d1-A29F-00AA00C14882\" xmlns:rs=\"urn:schemas-microsoft-com:rowset\" xmlns:z=\"#RowsetSchema\">";
            xmlStr += "<s:Schema id=\"RowsetSchema\"><s:ElementType name=\"row\" content=\"eltOnly\" rs:CommandTimeout=\"30\">";
            
            foreach (DataColumn dc in dt.Columns)
            {
                column++;
                //方便循环赋值columns
                columnNames.Add(dc);
                
                xmlColumns = "<s:AttributeType name=\"" + dc.ColumnName + "\" rs:number=\"" + column.ToString() + "\" ";

                if (dc.AllowDBNull == true)
                    xmlColumns += "rs:nullable=\"true\" ";

                xmlColumns += "><s:datatype dt:type=\"" + ConvertUtility.ToRecordSetDataTypeString(dc.DataType) + "\" ";

                xmlColumns += "/></s:AttributeType>";
                //循环添加节点到 XML字符中
                xmlStr += xmlColumns;
                
            }
            xmlStr += "<s:extends type=\"rs:rowbase\"/></s:ElementType></s:Schema><rs:data>";

            column = 0;
            int colLen = columnNames.Count;
            
            StringBuilder sb = new StringBuilder(xmlStr);
            foreach (DataRow dr in dt.Rows)
            {
                sb.Append("<z:row ");
                for (int n = 0; n < colLen; n++)
                {
                    // Dispatch here is on the full type name, "System.Byte[]", while
                    // ConvertUtility matches the short Name.
                    switch (((DataColumn)columnNames[n]).DataType.ToString())
                    {
                        case "System.Byte[]":
                            //将二进制数据现在显示为空
                            sb.Append(((DataColumn)columnNames[n]).ColumnName + "=\"\" ");
                            break;
                        default:
                            sb.Append(((DataColumn)columnNames[n]).ColumnName + "=\"" + dr[n].ToString() + "\" ");
                            break;
                    }
                }
                sb.Append("/>");//添加一个父行
            }
            sb.Append("</rs:data></xml>");
            return sb.ToString();
        }
        /// <summary>
        /// Writes the compact schema into strBuilder, then passes each row's values to
        /// XmlDataCreator, and finally appends the text PushData returns along with the closing
        /// rs:data and root tags.
        /// </summary>
        private static string __DataTableToXml_StringBuilder(DataTable dt)
        {
            StringBuilder strBuilder = new StringBuilder();
            int column = 0;
            System.Collections.ArrayList columnNames = new System.Collections.ArrayList();

            strBuilder.Append("<xml xmlns:s=\"uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882\" " +
                              "xmlns:dt=\"uuid:C2F41010-65B3-11d1-A29F-00AA00C14882\" " +
                              "xmlns:rs=\"urn:schemas-microsoft-com:rowset\" " +
                              "xmlns:z=\"#RowsetSchema\">" +
                              "<s:Schema id=\"RowsetSchema\"><s:ElementType name=\"row\" content=\"eltOnly\" rs:CommandTimeout=\"30\">");

            // Each column is kept in columnNames so the row loop can look up its name and type by
            // the same index it uses for dr[n].
            foreach (DataColumn dc in dt.Columns)
            {
                column++;
                //方便循环赋值columns
                columnNames.Add(dc);

                // rs:number is the 1-based column position. For example, a first column Id of type
                // Int32 that allows nulls yields name="Id" rs:number="1" rs:nullable="true" with
                // dt:type="int".
                strBuilder.Append("<s:AttributeType name=\"" + dc.ColumnName + "\" rs:number=\"" + column.ToString() + "\" ");

                // A column that rejects DBNull gets no nullable attribute at all, not
                // rs:nullable="false".
                if (dc.AllowDBNull == true)
                    strBuilder.Append("rs:nullable=\"true\" ");

                strBuilder.Append("><s:datatype dt:type=\"" + ConvertUtility.ToRecordSetDataTypeString(dc.DataType) + "\" ");

                strBuilder.Append("/></s:AttributeType>");
            }
            strBuilder.Append("<s:extends type=\"rs:rowbase\"/></s:ElementType></s:Schema><rs:data>");

            column = 0;
            int colLen = columnNames.Count;

            DPObject.XmlDataCreator dataCreator = new DPObject.XmlDataCreator();
            foreach (DataRow dr in dt.Rows)
            {
                dataCreator.NewDataRow();
                for (int n = 0; n < colLen; n++)
                {
                    switch (((DataColumn)columnNames[n]).DataType.ToString())
                    {
                        // Binary columns are written with an empty value, so their bytes never
                        // reach the XML.
                        case "System.Byte[]":
                            //将二进制数据现在显示为空
                            dataCreator.AddData(((DataColumn)columnNames[n]).ColumnName, string.Empty);
                            break;
                        default:
                            // dr[n] reads by position, which lines up with columnNames because
                            // both follow dt.Columns order. A DBNull cell prints as an empty
                            // string.
                            dataCreator.AddData(((DataColumn)columnNames[n]).ColumnName, dr[n].ToString());
                            break;
                    }
                }
                // Each row is bracketed by NewDataRow and EndDataRow, so the AddData calls between
                // them belong to one row.
                dataCreator.EndDataRow();//添加一个父行
            }
            // The rows returned by PushData go between the already written <rs:data> tag and the
            // closing tags.
            strBuilder.Append(dataCreator.PushData() + "</rs:data></xml>");
            return strBuilder.ToString();
        }
        /// <summary>
        /// 将 DataTable 转换为 RecordSet XML文档
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static string DataTableToXml(DataTable dt,bool format)
        {
            // Numbering starts at 1 and is incremented after each column, matching the 1-based
            // rs:number of the compact layout.
            int column = 1; ;
            System.Collections.ArrayList columnNames = new System.Collections.ArrayList();

            if (!format)    //非格化的将调用数据 Columns编号的赋值函数
            {
                // With format false the result is exactly that of the one-argument overload:
                // compact markup with per-column data types.
                return DataTableToXml(dt);
            }

            StringBuilder xmlStr = new StringBuilder(RecordSet_Head1
                                                    + RecordSet_Head2
                                                    + RecordSet_Head3
                                                    + RecordSet_Head4 
                                                    + RecordSet_ParentNode
                                                    + RecordSet_StartNode);
            foreach (DataColumn dc in dt.Columns)
            {
                // Every column is declared as a long string of max length 255 that may not be
                // null, whatever its DataType or AllowDBNull. This fits the row loop, which writes
                // every value as text.
                xmlStr.Append("\t\t<s:AttributeType name='" + dc.ColumnName + "' " +
                                    "rs:number='" + column.ToString() + "' " +
                                    "rs:write='true'>\r\n" +
                                    "\t\t\t<s:datatype dt:type='string' dt:maxLength='255' " +
                                    "rs:precision='0' rs:long='true' " +
                                    "rs:maybenull='false'/>\r\n" +
                                    "\t\t</s:AttributeType>\r\n");
                column++;
                columnNames.Add(dc.ColumnName);
            }
            xmlStr.Append(RecordSet_EndNode);

            xmlStr.Append("<rs:data>\r\n");
            DPObject.XmlDataCreator dataCreator = new DPObject.XmlDataCreator();
            foreach (DataRow dr in dt.Rows)
            {
                dataCreator.NewDataRow();
                for (int n = 0; n < columnNames.Count; n++)
                {
                    // DBNull is written as an empty value, so with maybenull false a null cell
                    // reads back as an empty string. Byte arrays get no special case here and pass
                    // through ToString() like any other value.
                    if (dr[n] == DBNull.Value)
                    {
                        dataCreator.AddData(columnNames[n].ToString(), string.Empty);
                    }
                    else
                    {
                        dataCreator.AddData(columnNames[n].ToString(), dr[n].ToString());
                    }
                }
                dataCreator.EndDataRow();//添加一个父行
            }
            // Unlike the compact layout, the data section and the closing tag are separated by
            // CRLF line breaks.
            xmlStr.Append(dataCreator.PushData() + "</rs:data>\r\n</xml>");
            return xmlStr.ToString();
        }
        
    }
}
