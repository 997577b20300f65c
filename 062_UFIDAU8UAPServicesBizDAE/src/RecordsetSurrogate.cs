/*
 * Carries a DataTable across .NET serialization and rebuilds it on the receiving side as an ADO
 * Recordset. Serializing calls GetObjectData, which stores the table name, per-column metadata
 * under keys such as DataTable.DataColumn_0.ColumnName, and every row's values, then drops the
 * table reference. Deserializing runs the protected constructor, which turns those entries into
 * ADO's persisted XML rowset form, writes it into an ADODB Stream and opens a client-side
 * Recordset from it; GetRemotingRecordset returns that recordset. The writer steps must run in
 * their set order, because the column pass fills _colDataTypes and the row pass reads it.
 */
using System;
using System.IO;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.Text;
using ADODB;

namespace UFIDA.U8.UAP.Services.BizDAE
{
	[Serializable]
	public class RecordsetSurrogate : ISerializable
	{
		/// <summary>
		/// Source table on the sending side; it is null on a deserialized instance and after
		/// GetObjectData has run.
		/// </summary>
		[NonSerialized]
		DataTable _table;
		/// <summary>
		/// Maps column name to .NET type name, in column order; WriteDataColumnSchema builds it and
		/// WriteDataRowInfo uses it to name each row attribute and choose its text format.
		/// </summary>
		[NonSerialized]
		ListDictionary _colDataTypes;
		/// <summary>
		/// Set only by the deserialization constructor, so an instance built from a DataTable
		/// returns null from GetRemotingRecordset.
		/// </summary>
		[NonSerialized]
		Recordset _rs;

		public RecordsetSurrogate(DataTable table)
		{
			_table = table;
		}

		protected RecordsetSurrogate(SerializationInfo info, StreamingContext context) : base()
		{
            ADODB.Stream stream = new StreamClass();
            stream.Open(Type.Missing, ConnectModeEnum.adModeUnknown, StreamOpenOptionsEnum.adOpenStreamUnspecified, "", "");
            stream.WriteText(DeserializeDataTable(info, context), StreamWriteEnum.adWriteChar);
            // Rewinding after WriteText lets the recordset read the XML from its start.
            stream.Position = 0;
            
            _rs = new RecordsetClass();
            _rs.CursorLocation = CursorLocationEnum.adUseClient;

            // adCmdFile makes Open treat the stream as persisted recordset data, loaded into the
            // client-side cursor set just above.
            _rs.Open(stream, Type.Missing, CursorTypeEnum.adOpenUnspecified, LockTypeEnum.adLockUnspecified, (int)CommandTypeEnum.adCmdFile);
		}

		public Recordset GetRemotingRecordset()
		{
			return _rs;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializeDataTable( info, context);

			// Because the table is dropped after writing, each instance serializes its table only
			// once.
			_table = null; // release table
		}

		private void SerializeDataTable( SerializationInfo info, StreamingContext context )
		{
			SerializeTableSchema(info, context);
			SerializeTableData(info, context);
		}

		private void SerializeTableSchema( SerializationInfo info, StreamingContext context )
		{
			info.AddValue("DataTable.TableName", _table.TableName);
			info.AddValue("DataTable.Columns.Count", _table.Columns.Count);

			IFormatProvider format = CultureInfo.InvariantCulture;
			for (int i = 0; i < _table.Columns.Count; i++)
			{
				// Keys are formatted with the invariant culture so the deserializing side rebuilds
				// exactly the same key for each column index.
				info.AddValue(string.Format(format, "DataTable.DataColumn_{0}.ColumnName", i), _table.Columns[i].ColumnName);
                info.AddValue(string.Format(format, "DataTable.DataColumn_{0}.AllowDBNull", i), _table.Columns[i].AllowDBNull);
                info.AddValue(string.Format(format, "DataTable.DataColumn_{0}.Unique", i), _table.Columns[i].Unique);
                info.AddValue(string.Format(format, "DataTable.DataColumn_{0}.AutoIncrement", i), _table.Columns[i].AutoIncrement);
                info.AddValue(string.Format(format, "DataTable.DataColumn_{0}.AutoIncrementStep", i), _table.Columns[i].AutoIncrementStep);
                info.AddValue(string.Format(format, "DataTable.DataColumn_{0}.AutoIncrementSeed", i), _table.Columns[i].AutoIncrementSeed);
                info.AddValue(string.Format(format, "DataTable.DataColumn_{0}.DefaultValue", i), _table.Columns[i].DefaultValue);
                info.AddValue(string.Format(format, "DataTable.DataColumn_{0}.ReadOnly", i), _table.Columns[i].ReadOnly);
                info.AddValue(string.Format(format, "DataTable.DataColumn_{0}.MaxLength", i), _table.Columns[i].MaxLength);
                // The type is stored by full name, such as System.Int32, which is the name
                // TypeToADODataType and ToXmlString both work from.
                info.AddValue(string.Format(format, "DataTable.DataColumn_{0}.DataType", i), _table.Columns[i].DataType.FullName);
            }
        }

        internal void SerializeTableData(SerializationInfo info, StreamingContext context)
        {
            int rowCount = _table.Rows.Count;
            // Each row becomes its own array from ItemArray, giving a jagged array whose inner
            // length is the column count.
            object[][] records = new object[rowCount][];
            for (int i = 0; i < rowCount; i++)
            {
                records[i] = _table.Rows[i].ItemArray;
            }
            info.AddValue("DataTable.Rows.Count", rowCount);
            info.AddValue("DataTable.Records", records);
        }

        //Deserialize
        //-----------------------------------------
        private string DeserializeDataTable( SerializationInfo info, StreamingContext context )
		{
			// Builds the whole rowset XML in memory with no XML declaration, only the root element
			// and its content.
			StringBuilder sb = new StringBuilder();
			XmlTextWriter writer = new XmlTextWriter(new StringWriter(sb));

			WriteRecordsetNamespace(writer);
            WriteRecordsetSchema(writer, info, context);
			WriteRecordsetData(writer, info, context);

			writer.WriteFullEndElement();
			writer.Flush();

			return sb.ToString();
		}

		private void WriteRecordsetNamespace( XmlTextWriter writer )
		{
			// The root element stays open until DeserializeDataTable closes it, and the four
			// prefixes declared here are reused by the schema and row writers.
			writer.WriteStartElement("", "xml", "");
			writer.WriteAttributeString("xmlns", "s", null, "uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882");
			writer.WriteAttributeString("xmlns", "dt", null, "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
			writer.WriteAttributeString("xmlns", "rs", null, "urn:schemas-microsoft-com:rowset");
			writer.WriteAttributeString("xmlns", "z", null, "#RowsetSchema");
            writer.Flush();
		}


		private void WriteRecordsetSchema( XmlTextWriter writer, SerializationInfo info, StreamingContext context )
		{
		    writer.WriteStartElement("s", "Schema", "uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882");
       		writer.WriteAttributeString("id", "RowsetSchema");

		    writer.WriteStartElement("s", "ElementType", "uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882");
		    // Declares the row element type whose attribute types the column loop adds next.
		    writer.WriteAttributeString("name", "", "row");
		    writer.WriteAttributeString("content", "", "eltOnly");
		    writer.WriteAttributeString("rs", "updatable", "urn:schemas-microsoft-com:rowset", "true");
        		            
		    WriteDataColumnSchema(writer, info, context);

            writer.WriteFullEndElement();//ElementType
            writer.WriteFullEndElement();//Schema
		    writer.Flush();
		}

		private void WriteDataColumnSchema( XmlTextWriter writer, SerializationInfo info, StreamingContext context )
		{
            string tableName = info.GetString("DataTable.TableName");
            int colCount = info.GetInt32("DataTable.Columns.Count");

            _colDataTypes = new ListDictionary();
            IFormatProvider format = CultureInfo.InvariantCulture;
            for (int i = 0; i < colCount; i++)
            {
                writer.WriteStartElement("s", "AttributeType", "uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882");

                string columnName = info.GetString(string.Format(format, "DataTable.DataColumn_{0}.ColumnName", i));
                writer.WriteAttributeString("name", "", columnName);
                // rs:number is the one-based column position, so the column at index 0 is numbered
                // 1.
                writer.WriteAttributeString("rs", "number", "urn:schemas-microsoft-com:rowset", (i + 1).ToString());
                writer.WriteAttributeString("rs", "writeunknown", "urn:schemas-microsoft-com:rowset", "true");
                writer.WriteAttributeString("rs", "baseCatalog", "urn:schemas-microsoft-com:rowset", tableName);
                writer.WriteAttributeString("rs", "baseTable", "urn:schemas-microsoft-com:rowset", tableName);
                // keycolumn mirrors DataColumn.Unique and is written as bool.ToString text, True
                // or False.
                writer.WriteAttributeString("rs", "keycolumn", "urn:schemas-microsoft-com:rowset", info.GetBoolean(string.Format(format, "DataTable.DataColumn_{0}.Unique", i)).ToString());
                writer.WriteAttributeString("rs", "autoincrement", "urn:schemas-microsoft-com:rowset", info.GetBoolean(string.Format(format, "DataTable.DataColumn_{0}.AutoIncrement", i)).ToString());
                                            
                writer.WriteStartElement("s", "datatype", "uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882");
                string type = info.GetString(string.Format(format, "DataTable.DataColumn_{0}.DataType", i));
                // The ADO type name is derived from the .NET full name, and the .NET name itself
                // is kept for formatting row values.
                string dataType = ADODBDataTypeUtil.TypeToADODataType(type);
                writer.WriteAttributeString("dt", "type", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882", dataType);
                _colDataTypes[columnName] = type;
                int size = info.GetInt32(string.Format(format, "DataTable.DataColumn_{0}.MaxLength", i));
                // Columns mapped to number get a fixed length, scale and precision whatever their
                // MaxLength; other columns get maxlength only when MaxLength is non-negative, so a
                // column left at DataColumn's default of -1 gets none.
                if ( dataType == "number")
                {
                    writer.WriteAttributeString("dt", "maxlength", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882", "19");
                    writer.WriteAttributeString("rs", "scale", "urn:schemas-microsoft-com:rowset", "6");
                    writer.WriteAttributeString("rs", "precision", "urn:schemas-microsoft-com:rowset", "30");
                }
                else if (size >= 0)
                {
                    writer.WriteAttributeString("dt", "maxlength", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882", size.ToString());
                }
                writer.WriteAttributeString("rs", "maybenull", "urn:schemas-microsoft-com:rowset", info.GetBoolean(string.Format(format, "DataTable.DataColumn_{0}.AllowDBNull", i)).ToString());
                                                
                writer.WriteEndElement();//.datatype
                writer.WriteEndElement();//AttributeType

                writer.Flush();
            }
        }

		private void WriteRecordsetData( XmlTextWriter writer, SerializationInfo info, StreamingContext context )
		{
            writer.WriteStartElement("rs", "data", "urn:schemas-microsoft-com:rowset");
            WriteDataRowInfo(writer, info, context);
            writer.WriteFullEndElement();
            writer.Flush();
		}

		private void WriteDataRowInfo( XmlTextWriter writer, SerializationInfo info, StreamingContext context )
		{
			// If no row array is stored, the data element is written empty.
			object[] records = (object[])info.GetValue("DataTable.Records", typeof(object[]));
			if (records == null)
			{
				return;
			}
				
			// ListDictionary returns keys in insertion order, which is column order, so the j-th
			// value of a record lines up with the j-th key.
			ArrayList colKeys = new ArrayList(_colDataTypes.Keys);
            for (int i = 0; i < records.Length; i++)
			{
				writer.WriteStartElement("z", "row", "#RowsetSchema");

				object[] record = (object[])records[i];
				if ( record!= null )
				{
					int j = 0;
					foreach (object val in record)
					{
						string colName = (string)colKeys[j++];
						// Null and DBNull values get no attribute; for columns Id, Note and Name
						// with values 5, DBNull and "a", the row is written as z:row with Id="5"
						// and Name="a".
						if (val != null && val != DBNull.Value)
						{
							string str = ToXmlString(val, (string)_colDataTypes[colName]);
							writer.WriteAttributeString("", colName, "", str);
						}
					}
					writer.WriteEndElement();
				}
			}
		}

		private string ToXmlString( object value, string typeName )
		{
			// The format is chosen by the column's stored .NET type name, not the value's runtime
			// type, so each cast assumes the value matches its column.
			switch (typeName)
			{
				case "System.Byte":
					return XmlConvert.ToString((Byte)value);
				case "System.Int16":
					return XmlConvert.ToString((Int16)value);
				case "System.Int32":
					return XmlConvert.ToString((Int32)value);
				case "System.Int64":
					return XmlConvert.ToString((Int64)value);
				case "System.Single":
					return XmlConvert.ToString((Single)value);
				case "System.Decimal":
					return XmlConvert.ToString((Decimal)value);
				case "System.Double":
					return XmlConvert.ToString((Double)value);
				case "System.Boolean":
					return XmlConvert.ToString((Boolean)value);
				case "System.DateTime":
					DateTime d = ((DateTime)value);
                    // Fractional seconds and any offset are dropped; only year through second is
                    // written.
                    return d.ToString("yyyy-MM-ddTHH:mm:ss");
				case "System.String":
					return ((String)value);
				case "System.Array":
				case "System.Byte[]":
					return BytesToString((Byte[])value);
				case "System.Guid":
					Guid g = ((Guid)value);
					// Format B writes the GUID with hyphens inside braces.
					return g.ToString("B");               
				default:
					// Other types fall back to ToString, which follows the current culture.
					return value.ToString();
			}
		}

        private string BytesToString(byte[] bs)
        {
            if (bs == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder(bs.Length);
            for (int i = 0; i < bs.Length; i++)
            {
                byte b = bs[i];
                // Each byte becomes two lowercase hex digits, a zero byte included; for example,
                // bytes 0x0A, 0x00 and 0xFF give 0a00ff.
                if (b == 0)
                {
                    sb.Append("00");
                }
                else
                {
                    sb.AppendFormat("{0:x2}", b);
                }
            }
            return sb.ToString();
        }
	}

}
