/*
 * Converts between database values, DataTable rows and XML strings for the budget module. The
 * scalar helpers turn DBNull (and, for decimal, an empty string) into zero before calling Convert.
 * The table-to-XML methods call XmlFunction.XMLAppendChild once per row and XMLSetAttribute once
 * per chosen column, then return the root element's OuterXml. The XML-to-table methods work the
 * other way: each child of the document root becomes one new row, filled from attributes named
 * like the columns. An optional semicolon-separated schema limits which columns are written or
 * filled, and a null or empty schema means all columns.
 */
using System;
using System.Data;
using System.Xml;


namespace SELSARO.U8.Budget.Common
{
	/// <summary>
	/// DataTypeConvert 数据类型转换
	/// </summary>
	public class DataTypeConvert
	{	public DataTypeConvert()
		{

		}

		/// <summary>
		/// Convert To Double
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <returns></returns>
		public static double ConvertToDouble(Object obj)
		{
			if(obj == System.DBNull.Value)
				return 0;
			return Convert.ToDouble(obj);
		}

		/// <summary>
		/// Convert To Decimal
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <returns></returns>
		public static decimal ConvertToDecimal(Object obj)
		{
			// Unlike the double and short helpers, an empty string also gives 0; ToString is
			// called on obj, so obj must not be null.
			if(obj == System.DBNull.Value || obj.ToString()=="")
				return 0;
			return Convert.ToDecimal(obj);
		}

		/// <summary>
		/// Convert To Int16
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <returns></returns>
		public static short ConvertToInt16(Object obj)
		{
			if(obj == System.DBNull.Value)
				return 0;
			// Convert.ToInt16 throws OverflowException outside -32768..32767, for example for
			// 40000.
			return Convert.ToInt16(obj);
		}

		#region **************************  数据转换成XML  **************************

		/// <summary>
		/// DataTable转换成XML
		/// </summary>
		/// <param name="dataTable">数据表</param>
		/// <param name="root">以XML形式存储的数据的根节点名称</param>
		/// <param name="item">以XML形式存储的数据的子节点名称</param>
		/// <param name="schema">允许以XML形式存储数据的节点</param>
		/// <returns>XML字符</returns>
		public static string ConvertDataTableToXml(DataTable dataTable, string root, string item, string schema)
		{
			// A null table gives an empty string, not an empty root element.
			if (dataTable == null) return "";
			int schemaAttrCount	= 0;					// 可用于XML生成中的属性列的个数,如果为0，则表示所有字段
			string []schemaAttr	= null;					// 可用于XML生成中的属性列
			// For example, "Code;Name" gives two names; a trailing semicolon adds an empty entry,
			// which matches no column.
			if (schema != null && schema != "")
			{
				schemaAttr		= schema.Split(';');
				schemaAttrCount	= schemaAttr.Length;
			}
			// 生成XML文档
			string xmlDoc = "";
			XmlDocument doc	= new XmlDocument();
			// The root is never appended to doc; the result is read straight from
			// xmlRoot.OuterXml.
			XmlElement xmlRoot = doc.CreateElement(root);
			int columnCount	= dataTable.Columns.Count;
			int rowCount	= dataTable.Rows.Count;
			for (int indexRow=0; indexRow < rowCount; indexRow++)
			{
				DataRow row	= dataTable.Rows[indexRow];
				// 添加子节点
				XmlElement xmlItem = XmlFunction.XMLAppendChild(doc, xmlRoot, item, "");
				// 添加属性值
				for (int indexCol=0; indexCol < columnCount; indexCol++)
				{
					// Convert.ToString turns DBNull into an empty string, so null cells become
					// empty attributes.
					string value		= System.Convert.ToString(row[indexCol]);
					string columnName	= dataTable.Columns[indexCol].ColumnName;
					if (schemaAttrCount <= 0)
					{
						XmlFunction.XMLSetAttribute(doc, xmlItem, columnName, value);
					}
					else
					{
						// Case-sensitive linear search: a column is written only if its name
						// exactly equals a schema entry, and schema names with no column are
						// ignored.
						for (int indexAttr=0; indexAttr < schemaAttrCount; indexAttr++)
						{
							if (columnName == schemaAttr[indexAttr])
							{
								XmlFunction.XMLSetAttribute(doc, xmlItem, columnName, value);
								break;
							}
						}
					}
				}
			}
			// A table with no rows gives just the empty root, such as "<root />".
			xmlDoc = xmlRoot.OuterXml;
			return xmlDoc;
		}

		/// <summary>
		/// DataTable转换成XML
		/// </summary>
		/// <param name="dataTable">数据表</param>
		/// <param name="root">以XML形式存储的数据的根节点名称</param>
		/// <param name="item">以XML形式存储的数据的子节点名称</param>
		/// <returns>XML字符</returns>
		public static string ConvertDataTableToXml(DataTable dataTable, string root, string item)
		{
			// Same as the schema overload with every column written.
			if (dataTable == null) return "";
			// 生成XML文档
			string xmlDoc = "";
			XmlDocument doc	= new XmlDocument();
			XmlElement xmlRoot = doc.CreateElement(root);
			int columnCount	= dataTable.Columns.Count;
			int rowCount	= dataTable.Rows.Count;
			for (int indexRow=0; indexRow < rowCount; indexRow++)
			{
				DataRow row	= dataTable.Rows[indexRow];
				// 添加子节点
				XmlElement xmlItem = XmlFunction.XMLAppendChild(doc, xmlRoot, item, "");
				// 添加属性值
				for (int indexCol=0; indexCol < columnCount; indexCol++)
				{
					string value		= System.Convert.ToString(row[indexCol]);
					string columnName	= dataTable.Columns[indexCol].ColumnName;
					XmlFunction.XMLSetAttribute(doc, xmlItem, columnName, value);
				}
			}
			xmlDoc = xmlRoot.OuterXml;
			return xmlDoc;
		}

		#endregion

		#region **************************  XML转换成数据表  **************************

		/// <summary>
		/// XML转换成DataTable
		/// </summary>
		/// <param name="dataTable">数据表(作为输出参数)</param>
		/// <param name="xmlSource">XML(作为输入参数)</param>
		/// <param name="schema">XML中被选择的属性</param>
		/// <returns>成功返回true,失败返回false</returns>
		public static bool ConvertXmlToDataTable(DataTable dataTable, string xmlSource, string schema)
		{
			// Any exception, from bad XML to a failed cell conversion, returns false, but rows
			// added before the failure stay in dataTable.
			try
			{
				if (dataTable == null) return false;
				if ("" == xmlSource) return false;
				int schemaAttrCount	= 0;					// 可用于XML生成中的属性列的个数,如果为0，则表示所有字段
				string []schemaAttr	= null;					// 可用于XML生成中的属性列
				if (schema != null && "" != schema)
				{
					schemaAttr		= schema.Split(';');
					schemaAttrCount	= schemaAttr.Length;
				}
				// 生成XML文档
				XmlDocument doc			= new XmlDocument();
				// With no resolver, LoadXml does not fetch external DTDs or entities.
				doc.XmlResolver			= null;
				doc.LoadXml(xmlSource);
				XmlElement xmlRoot		= doc.DocumentElement;
				int childNodesLength	= xmlRoot.ChildNodes.Count;
				int columnCount			= dataTable.Columns.Count;
				for (int i = 0; i<childNodesLength; i++)
				{
					// Every child of the root must be an element; a text or comment child makes
					// this cast throw, which returns false.
					XmlElement xmlItem	= (XmlElement)xmlRoot.ChildNodes.Item(i);
					// Columns not assigned below keep the column's DefaultValue.
					DataRow dataRow		= dataTable.NewRow();
					for (int j=0; j<columnCount; j++)
					{
						string columnName	= dataTable.Columns[j].ColumnName;
						string typeStr		= dataTable.Columns[j].DataType.ToString();
						string value;
						// A missing attribute is handled the same as an empty one.
						if (xmlItem.HasAttribute(columnName))
						{
							value 			= xmlItem.Attributes.GetNamedItem(columnName).InnerText;
						}
						else
						{
							value			="";
						}
						if (schemaAttrCount <= 0)
						{
							if(value == "" &&  typeStr == "System.Int32")
							{
								dataRow[columnName]	= 0;
							}
							else if(value == "" &&  typeStr == "System.String")
							{                               
								// An empty string column is skipped, so it keeps its default
								// rather than "".
								continue; 
                            }
								//赋值控制：暂时处理，只有type类型
							else if(typeStr == "System.Boolean")
							{
								bool datavalue;
								// Only "0" or "False" gives false; an empty, missing or any other
								// value gives true.
								if(value == "0" || value == Boolean.FalseString) 
									datavalue = false;
								else 
									datavalue = true;
								dataRow[columnName]	= datavalue;
							}
							else if(typeStr == "System.Double")
							{
								// For an empty value the computed 0 is never written, so the
								// column keeps its default; a non-empty value is parsed with the
								// current culture.
								double datavalue;
								if(value == "") 
									datavalue = 0;
								else
								{
									datavalue = Convert.ToDouble(value);
									dataRow[columnName] = datavalue;
								}

							}
							else if(typeStr == "System.Decimal")
							{
								if(value != "") 
								{
									dataRow[columnName] = DataTypeConvert.ConvertToDecimal(value);
								}
							}																					
							else
							{
								// Other types receive the raw string and the DataRow converts it;
								// for example, "abc" in an Int32 column throws and the method
								// returns false.
								dataRow[columnName]	= value;
							}
						}
						else
						{
							// Only columns listed in the schema are filled; the rest keep
							// defaults.
							for (int indexAttr=0; indexAttr < schemaAttrCount; indexAttr++)
							{
								if (columnName == schemaAttr[indexAttr])
								{
									// With a schema, empty strings are stored directly for string
									// columns; Int32, Double, Decimal and Boolean get special
									// handling.
									if(value == "" && typeStr == "System.Int32")
									{
										dataRow[columnName] = 0;
										break;
									}
									//赋值控制：暂时处理，只有type类型
									else if(typeStr == "System.Boolean")
									{
										bool datavalue;
										if(value == "0" || value == Boolean.FalseString) 
											datavalue = false;
										else 
											datavalue = true;
										dataRow[columnName]	= datavalue;
										break;
									}
									else if(value == "" && (typeStr == "System.Double" || typeStr == "System.Decimal"))
									{
										break;
									}
									else
									{
										dataRow[columnName]	= value;
										break;
									}
								}
							}
						}
						
					}
					// The row is added even if no column was set, unless a column constraint
					// rejects it.
					dataTable.Rows.Add(dataRow);
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// XML转换成DataTable
		/// </summary>
		/// <param name="dataTable">数据表(作为输出参数)</param>
		/// <param name="xmlSource">XML(作为输入参数)</param>
		/// <param name="schema">XML中被选择的属性</param>
		/// <param name="InnerText">对应值Text，空表示非</param>
		/// <returns>成功返回true,失败返回false</returns>
		public static bool ConvertXmlToDataTable(DataTable dataTable, string xmlSource, string schema, string InnerText)
		{
			// Unlike the three-parameter overload, there is no try block, so parse and conversion
			// errors reach the caller.
			if (dataTable == null) return false;
			if ("" == xmlSource) return false;
			int schemaAttrCount	= 0;					// 可用于XML生成中的属性列的个数,如果为0，则表示所有字段
			string []schemaAttr	= null;					// 可用于XML生成中的属性列
			if (schema != null && "" != schema)
			{
				schemaAttr		= schema.Split(';');
				schemaAttrCount	= schemaAttr.Length;
			}
			// 生成XML文档
			XmlDocument doc			= new XmlDocument();
			doc.XmlResolver			= null;
			doc.LoadXml(xmlSource);
			XmlElement xmlRoot		= doc.DocumentElement;
			int childNodesLength	= xmlRoot.ChildNodes.Count;
			int columnCount			= dataTable.Columns.Count;
			for (int i = 0; i<childNodesLength; i++)
			{
				XmlElement xmlItem	= (XmlElement)xmlRoot.ChildNodes.Item(i);
				DataRow dataRow		= dataTable.NewRow();
				for (int j=0; j<columnCount; j++)
				{
					string columnName	= dataTable.Columns[j].ColumnName;
					string typeStr		= dataTable.Columns[j].DataType.ToString();
					string value;
					// The column whose name equals InnerText takes the element's text, so with
					// InnerText "Name", <item>abc</item> gives Name = "abc"; a null or unmatched
					// InnerText means every column comes from attributes.
					if(InnerText==columnName)
					{
						value 			= xmlItem.InnerText;
					}
					else if (xmlItem.HasAttribute(columnName))
					{
						value 			= xmlItem.Attributes.GetNamedItem(columnName).InnerText;
					}
					else
					{
						value			="";
					}
					if (schemaAttrCount <= 0)
					{
						// Only Int32 turns an empty value into 0; any other type gets the raw
						// string, so "" in a Double column throws.
						if(value == "" &&  typeStr == "System.Int32")
						{
							dataRow[columnName]	= 0;
						}
						else
						{
							dataRow[columnName]	= value;
						}
					}
					else
					{
						for (int indexAttr=0; indexAttr < schemaAttrCount; indexAttr++)
						{
							if (columnName == schemaAttr[indexAttr])
							{
								if(value == "" && typeStr == "System.Int32")
								{
									dataRow[columnName] = 0;
									break;
								}
								else
								{
									dataRow[columnName]	= value;
									break;
								}
							}
						}
					}
				}
				// Rows are added one by one, so an exception leaves the earlier rows in the table.
				dataTable.Rows.Add(dataRow);
			}
			return true;
		}
		#endregion
	}
}
