/*
 * Turns tabular data into ADO recordsets in two ways: as ADO's persisted XML rowset text, or as
 * live ADODB Recordset objects filled row by row. Every XML entry point runs through InnerConvert,
 * which writes the root element with its namespace declarations, then an s:Schema block describing
 * each column, then an rs:data block with one z:row per DataRow, and finally closes the root. The
 * Recordset path defines fields from a DataTable's columns or a SqlDataReader's schema table,
 * opens a recordset with no connection, adds a window of rows, and commits them with UpdateBatch.
 * Both paths drop dates before 1753 and write Guids in braced string form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.IO;
using System.Xml;
using System.Text;
using ADODB;

namespace UFIDA.U8.UAP.Services.BizDAE
{
	/// <summary>
	/// DTToRSConverter - Converts a Microsoft .NET DataTable object into a ADODB Recordset object.
	/// </summary>
	public class DTToRSConverter
	{
		/// <summary>
		/// Converts the contents and structure (schema) of the DataTable into a well formed, XML 
		/// document per Microsoft ActiveX Data Objects (ADO) standard and saved to specified output file.
		/// </summary>
		/// <param name="table">Source DataTable object to convert</param>
		/// <param name="outPath">Output file to write the Recordset XML</param>
		public static void ConvertToRSXml(DataTable table, string outPath)
		{
			//create an Xml writer
			XmlTextWriter xmlTextWriter = new XmlTextWriter(outPath, null);

			//do the work
			InnerConvert(table, xmlTextWriter);

			//finish by closing the Xml 
			xmlTextWriter.Close();
		}


		/// <summary>
		/// Converts the contents and structure (schema) of the DataTable into a well formed, XML 
		/// document per Microsoft ActiveX Data Objects (ADO) standard and returns and XML string
		/// </summary>
		/// <param name="table">Source DataTable object to convert</param>
		/// <returns></returns>
		public static string ConvertToRSXml(DataTable table)
		{
			//create a Xml writer using a string writer
			StringWriter stringWriter = new StringWriter();
			// The writer has no formatting options set, so the result is a single unindented XML
			// string. It is read back from stringWriter only after InnerConvert has flushed the
			// writer.
			XmlTextWriter xmlTextWriter = new XmlTextWriter(stringWriter);

			//do the work
			InnerConvert(table, xmlTextWriter);

			//return the string represenation
			return stringWriter.ToString();
		}

		/// <summary>
		/// Converts the contents and structure (schema) of the DataTable into a well formed, XML 
		/// document per Microsoft ActiveX Data Objects (ADO) standard and returns and XML string
		/// </summary>
		/// <param name="table">Source DataTable object to convert</param>
		/// <returns></returns>
		public string ConvertToRSXml2(DataTable table)
		{
			// Tables under 1000 rows are buffered in memory. Larger ones are written to a
			// temporary file, but the whole text is still read back into one string.
			System.IO.Stream xmlStream =null;
			string xmlStreamFileName="";
			if(table.Rows.Count<1000)
			{
				xmlStream = new MemoryStream();
			}
			else
			{
				// The temporary name is a new GUID plus .xml, given as a relative path, so the
				// file is created in the process's current directory. A non-empty name later
				// signals that the file must be deleted.
				xmlStreamFileName = System.Guid.NewGuid().ToString() + ".xml";
				xmlStream = new FileStream(xmlStreamFileName,FileMode.Create);
			}

			//创建一个XML的输出器 

			XmlTextWriter xmlTextWriter = new XmlTextWriter(xmlStream, System.Text.Encoding.UTF8);

			//执行转换工作 

			InnerConvert(table, xmlTextWriter);
			// The writer is flushed before the stream is rewound, so all buffered output is in the
			// stream when it is read back from position 0.
			xmlTextWriter.Flush();

			//用于返回给调用者的结果 

			string result = "";
				
			//重置数据流的位置并读取返回值 

			xmlStream.Position=0;
			StreamReader reader = new StreamReader(xmlStream);
			result= reader.ReadToEnd();


			//如果是大数据,则删除临时文件
			if(xmlStreamFileName.Trim()!="")
			{
				// The stream is closed before File.Delete so the file handle is released. On the
				// memory path the name is empty and this block is skipped.
				xmlStream.Close();
				File.Delete(xmlStreamFileName);
			}
			
			//关闭数据流 

			xmlStream=null;
			return result;
		}

		/// <summary>
		/// Writes one complete document, and the order matters. The schema must precede the data,
		/// and the final WriteFullEndElement closes the xml root that WriteRecordsetNamespace
		/// leaves open.
		/// </summary>
		private static void InnerConvert(DataTable table, XmlTextWriter writer)
		{
			WriteRecordsetNamespace(writer);
			WriteRecordsetSchema(writer, table);
			WriteRecordsetData(writer, table);

			writer.WriteFullEndElement();
			writer.Flush();
		}
	
		private static void WriteRecordsetNamespace(XmlTextWriter writer)
		{
			// Opens the root element named xml and declares the s, dt, rs and z prefixes that
			// every later element and attribute relies on. The root stays open until InnerConvert
			// ends it.
			writer.WriteStartElement("", "xml", "");
			writer.WriteAttributeString(@"xmlns", "s", null, @"uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882");
			writer.WriteAttributeString(@"xmlns", "dt", null, @"uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
			writer.WriteAttributeString(@"xmlns", "rs", null, @"urn:schemas-microsoft-com:rowset");
			writer.WriteAttributeString(@"xmlns", "z", null, @"#RowsetSchema");
			writer.Flush();
		}

		private static void WriteRecordsetSchema(XmlTextWriter writer, System.Data.DataTable table)
		{
			// The id RowsetSchema is what the z prefix (declared as #RowsetSchema) refers to, so
			// rows written later as z:row are tied to the ElementType named row below.
			writer.WriteStartElement("s", "Schema", @"uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882");
			writer.WriteAttributeString("id", "RowsetSchema");

			//write out element type (schema definition of row data)
			writer.WriteStartElement("s", "ElementType", @"uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882");
			writer.WriteAttributeString("name", "", "row");
			writer.WriteAttributeString("content", "", "eltOnly");
			writer.WriteAttributeString("rs", "updatable", @"urn:schemas-microsoft-com:rowset", "true");

			//write out table column schema definition
			WriteDataColumnSchema(writer, table);

			writer.WriteFullEndElement();	//end element type
			writer.WriteFullEndElement();	//end schema
			writer.Flush();
		}

		private static void WriteDataColumnSchema(XmlTextWriter writer, System.Data.DataTable table)
		{
			int columnNumber = 0; 

			// As a side effect, each column of the caller's table has its ColumnMapping set to
			// Attribute, and keeps that setting after return.
			foreach(System.Data.DataColumn column in table.Columns)
			{
				//表明该字段是用属性来表示的
				column.ColumnMapping = System.Data.MappingType.Attribute;

				writer.WriteStartElement("s", "AttributeType", @"uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882");
				writer.WriteAttributeString("name", "", column.ToString());
				// rs:number is one-based and follows column order: the first column gets 1, the
				// second gets 2.
				writer.WriteAttributeString("rs", "number", @"urn:schemas-microsoft-com:rowset", (++columnNumber).ToString());
				writer.WriteAttributeString("rs", "writeunknown", @"urn:schemas-microsoft-com:rowset", "true");
				// baseCatalog and baseTable both receive the table's own name, since column.Table
				// is the table being iterated.
				writer.WriteAttributeString("rs", "baseCatalog", @"urn:schemas-microsoft-com:rowset", table.TableName);
				writer.WriteAttributeString("rs", "baseTable", @"urn:schemas-microsoft-com:rowset", column.Table.TableName.ToString());
				writer.WriteAttributeString("rs", "keycolumn", @"urn:schemas-microsoft-com:rowset", column.Unique.ToString());
				writer.WriteAttributeString("rs", "autoincrement", @"urn:schemas-microsoft-com:rowset", column.AutoIncrement.ToString());

				writer.WriteStartElement("s", "datatype", @"uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882");
				// The column's .NET type full name is mapped to the dt:type text. The value tested
				// below decides which size attributes are written.
				string adoColumnType = ADODBDataTypeUtil.TypeToADODataType( column.DataType.ToString());

				writer.WriteAttributeString("dt", "type", @"uuid:C2F41010-65B3-11d1-A29F-00AA00C14882",adoColumnType);
				
				// Size rules are checked in order. A type mapped to number always gets maxlength
				// 19, scale 6 and precision 30. Otherwise a MaxLength of 0 or more is used as
				// written, so 50 gives 50. Otherwise a string column with the default MaxLength of
				// -1 gets 16384. Any other type gets no maxlength.
				if(adoColumnType == "number")
				{
					writer.WriteAttributeString("dt", "maxlength", @"uuid:C2F41010-65B3-11d1-A29F-00AA00C14882", "19");
					writer.WriteAttributeString("rs", "scale", @"urn:schemas-microsoft-com:rowset", "6");
					writer.WriteAttributeString("rs", "precision", @"urn:schemas-microsoft-com:rowset", "30");
				}
				else if(column.MaxLength >= 0)
				{
					writer.WriteAttributeString("dt", "maxlength", @"uuid:C2F41010-65B3-11d1-A29F-00AA00C14882", column.MaxLength.ToString());
				}
				else if(adoColumnType == "string")
				{
					writer.WriteAttributeString("dt", "maxlength", @"uuid:C2F41010-65B3-11d1-A29F-00AA00C14882", "16384");
				}

				// AllowDBNull is written as True or False through bool.ToString.
				writer.WriteAttributeString("rs", "maybenull", @"urn:schemas-microsoft-com:rowset", column.AllowDBNull.ToString());

				writer.WriteEndElement();	//end datatype element
				writer.WriteEndElement();	//end attribute type
				writer.Flush();
			}
		}

		private static void WriteRecordsetData(System.Xml.XmlTextWriter writer, System.Data.DataTable table)
		{
			//write out the start of the data segment
			writer.WriteStartElement("rs", "data", "urn:schemas-microsoft-com:rowset");

			//write the data
			WriteDataRowInfo(writer, table);		

			//write out the end of the data segment
			writer.WriteFullEndElement();		//end data
			writer.Flush();
		}

		private static void WriteDataRowInfo(XmlTextWriter writer, DataTable table)
		{
			// Each row becomes one z:row element whose attributes are named after the columns. A
			// null or DBNull value produces no attribute at all, which is how a missing value is
			// represented.
			foreach(System.Data.DataRow currentDR in table.Rows)
			{
				writer.WriteStartElement("z", "row", "#RowsetSchema");
				foreach(System.Data.DataColumn currentColumn in table.Columns)
				{
					object value = currentDR[currentColumn];
					if(value != null && value != System.DBNull.Value)
					{
						if(value is DateTime && ((DateTime)value).Year < 1753)
						{
							//跳过小于1753年的数据
							//因为SQLServer的DateTime类型的最小值是1753年,
							//如果Xml的数据大于这个范围,导入Recordset的时候将发生错误
							continue;
						}
						
						// The format is chosen by the column's declared type name, not by the
						// runtime type of the value.
						string str = ToXmlString(currentDR[currentColumn],currentColumn.DataType.ToString());
						writer.WriteAttributeString("",currentColumn.ColumnName, "", str);
					}
				}

				//end of the record row
				writer.WriteEndElement();
			}
		}

		#region 格式化数据
		private static string ToXmlString(object value, string typeName)
		{
			// Numeric and boolean types go through XmlConvert for culture-independent text.
			// DateTime is written to whole seconds with no fraction or time zone, byte arrays
			// become lowercase hex, and Guid uses the braced B form. Any unlisted type falls back
			// to ToString.
			switch (typeName)  
			{
				case "System.Byte":
					return XmlConvert.ToString((byte)value);
				case "System.Int16":
					return XmlConvert.ToString((short)value);
				case "System.Int32":
					return XmlConvert.ToString((int)value);
				case "System.Int64":
					return XmlConvert.ToString((long)value);
				case "System.Single":
					return XmlConvert.ToString((float)value);
				case "System.Decimal":
					return XmlConvert.ToString((decimal)value);
				case "System.Double":
					return XmlConvert.ToString((double)value);
				case "System.Boolean":
					return XmlConvert.ToString((bool)value);
				case "System.DateTime":
					DateTime date = (DateTime)value;
					return date.ToString("yyyy-MM-ddTHH:mm:ss");
				case "System.String":
					return (string)value;
				case "System.Array":
					return BytesToString((byte[])value);
				case "System.Byte[]" :
					return BytesToString((byte[])value);
				case "System.Guid":
					Guid guidV = (Guid)value;
					return guidV.ToString("B");
				default:
					return value.ToString();
			}
		}

		/// <summary>
		/// Each byte becomes two lowercase hex digits, so byte 10 gives 0a and the result is twice
		/// the array length. A null array gives an empty string.
		/// </summary>
		private static string BytesToString(byte[] bs)
		{
			if(bs == null)
				return "";
			StringBuilder sb = new StringBuilder(bs.Length);

			for(int i = 0; i < bs.Length; i++)
			{
				Byte b = bs[i];
				if(b == 0)
					sb.Append("00");
				else
					sb.AppendFormat("{0:x2}",b);
			}
			return sb.ToString();
		}
		#endregion

		#region 通过SQLDataReader来打开数据
		/// <summary>
		/// 通过ADODB访问数据库
		/// </summary>
		/// <param name="reader">SqlDataReader</param>
		/// <returns>ADODB.Recordset</returns>
		public static Recordset ConvertToRS(SqlDataReader reader)
		{
			// Passing -1 for both values means start at the reader's current position and read to
			// the end.
			return ConvertToRS(reader,-1,-1);
		}
		/// <summary>
		/// Reads forward from the reader's current position, skipping startIndex rows and then
		/// adding at most maxLength rows. The reader is left just after the last row consumed and
		/// is not closed here.
		/// </summary>
		public static Recordset ConvertToRS(SqlDataReader reader,int startIndex,int maxLength)
		{
			Recordset rs = new ADODB.RecordsetClass();
			DataTable schemaTable = reader.GetSchemaTable();
			foreach(DataRow aRow in schemaTable.Rows)
			{
				ADODB.DataTypeEnum dataType = ADODBDataTypeUtil.TypeNameToADODataType("" + aRow["DataType"]);

				// Each field takes the schema's ColumnSize as its defined size and is marked fixed
				// and nullable. It is then looked up by name to copy NumericScale and
				// NumericPrecision, which byte.Parse requires to be text in 0..255.
				rs.Fields.Append("" + aRow["ColumnName"],dataType,
					(int)aRow["ColumnSize"],FieldAttributeEnum.adFldFixed | FieldAttributeEnum.adFldIsNullable | FieldAttributeEnum.adFldMayBeNull,
					System.Reflection.Missing.Value);
				rs.Fields["" + aRow["ColumnName"]].NumericScale = byte.Parse("" + aRow["NumericScale"]);
				rs.Fields["" + aRow["ColumnName"]].Precision = byte.Parse("" + aRow["NumericPrecision"]);
			}


			// The recordset is opened with no source or connection (Missing.Value), so it holds
			// only the appended fields and the rows added below. It uses a static cursor and
			// batch-optimistic locking.
			rs.Open(System.Reflection.Missing.Value,System.Reflection.Missing.Value, CursorTypeEnum.adOpenStatic,LockTypeEnum.adLockBatchOptimistic,-1);

			// Skipping counts down with a post-decrement: startIndex 2 tests 2, then 1, calling
			// Read twice, and stops at 0. It also stops early if the reader runs out. A negative
			// startIndex skips nothing.
			if(startIndex >= 0)
			{
				while ((startIndex--) > 0 && reader.Read());
			}
			if(maxLength< 0)
			{
				maxLength = int.MaxValue;
			}

			// The count test comes first, so once maxLength rows have been added, Read is not
			// called again; maxLength 3 adds at most 3 rows. A negative maxLength was turned into
			// int.MaxValue above, meaning read to the end.
			while(maxLength-- > 0 && reader.Read())
			{
				ArrayList  fieldsName = new ArrayList();
				ArrayList fieldsValue = new ArrayList();

				object[] values = new object[reader.FieldCount] ; 
				reader.GetValues(values);

				
				// Fields are addressed by zero-based ordinal. GetRecordValue turns null into
				// DBNull and never returns null, so every column gets an entry in both arrays.
				int i = 0; 
				foreach(object obj in values)
				{
					object newObj = GetRecordValue(obj);
					if(newObj != null)
					{
						fieldsName.Add(i);
						fieldsValue.Add(newObj );
					}
					++i;
				}
				// AddNew takes the parallel arrays of ordinals and values and adds the whole row
				// in one call.
				rs.AddNew(fieldsName.ToArray(), fieldsValue.ToArray() );
			}

			// UpdateBatch commits every pending added row at once before the recordset is
			// returned.
			rs.UpdateBatch(AffectEnum.adAffectAll);
			return rs;
		}
		#endregion

		#region 通过DataTable来打开数据库
		public static Recordset ConvertToRS(DataTable table)
		{
			return ConvertToRS(table,-1,-1);
		}
		/// <summary>
		/// Works like the reader version but copies rows by index from the table. The client cursor
		/// location is set before any field is appended or the recordset is opened.
		/// </summary>
		public static Recordset ConvertToRS(DataTable table,int startIndex,int maxLength)
		{
			Recordset rs = new ADODB.RecordsetClass();
			rs.CursorLocation = CursorLocationEnum.adUseClient;

			foreach(DataColumn aColumn in table.Columns)
			{
				ADODB.DataTypeEnum dataType = ADODBDataTypeUtil.TypeToADODataType(aColumn.DataType);
				
				// Every field gets a defined size of 16384. Nullable columns carry the nullable
				// flags, and the others use adFldUnspecified.
				if(aColumn.AllowDBNull)
					rs.Fields.Append(aColumn.ColumnName,dataType,
						16384 ,FieldAttributeEnum.adFldUnknownUpdatable |  FieldAttributeEnum.adFldIsNullable | FieldAttributeEnum.adFldMayBeNull,
						System.Reflection.Missing.Value);
				else
					rs.Fields.Append(aColumn.ColumnName,dataType,
						16384 ,unchecked ( FieldAttributeEnum.adFldUnspecified),
						System.Reflection.Missing.Value);

				ADODB.Field field = rs.Fields[aColumn.ColumnName];
				// Numeric and decimal fields are then set to size 19, scale 6 and precision 30,
				// matching the number columns in the XML schema.
				if (field.Type == ADODB.DataTypeEnum.adNumeric || field.Type == ADODB.DataTypeEnum.adDecimal)
				{
					field.DefinedSize = 19;
					field.NumericScale = 6;
					field.Precision = 30;
				}
			}

			rs.Open(System.Reflection.Missing.Value,System.Reflection.Missing.Value, CursorTypeEnum.adOpenStatic,LockTypeEnum.adLockBatchOptimistic,-1);

			if(startIndex < 0)
				startIndex = 0;
			if(maxLength< 0)
			{
				maxLength = table.Rows.Count;
			}

			// Rows from startIndex up to endIndex-1 are copied, clipped to the table. With 10
			// rows, startIndex 8 and maxLength 5, endIndex is 13 and only rows 8 and 9 are added.
			// The -1 defaults give start 0 and all rows.
			int endIndex = startIndex + maxLength;

			int count = table.Rows.Count ; 
			for(int i = startIndex; i < endIndex && i < count; i++)
			{
				ArrayList  fieldsName = new ArrayList();
				ArrayList fieldsValue = new ArrayList();

				int j = 0; 
				foreach(object obj in table.Rows[i].ItemArray)
				{
					object newObj = GetRecordValue(obj);
					if(newObj != null)
					{
						fieldsName.Add(j);
						fieldsValue.Add(newObj);
					}
					++j;
				}
				rs.AddNew(fieldsName.ToArray(), fieldsValue.ToArray() );
			}

			rs.UpdateBatch(AffectEnum.adAffectAll);
			return rs;
		}
		/// <summary>
		/// Normalizes one cell for ADO. Null and DBNull become DBNull, a Guid becomes its braced
		/// string, and a DateTime before year 1753 becomes DBNull. Anything else passes through
		/// unchanged, so the result is never null.
		/// </summary>
		private static object GetRecordValue(object obj)
		{
			if(obj == System.DBNull.Value || obj == null )
				return System.DBNull.Value;
			
			if(obj.GetType() == typeof(System.Guid))
			{
				return ((Guid)obj).ToString("B");
			}
			if(obj is DateTime && ((DateTime)obj).Year < 1753)
			{
				return System.DBNull.Value;
			}
			return obj;
		}
		#endregion
	}
}
