/*
 * Serves the export-condition field catalogue. On first access from a thread it builds a
 * five-column DataTable and fills it from an XML resource embedded in the assembly, one row per
 * Field element under each Doc element. The indexers and queries then filter that table with
 * DataTable.Select expressions keyed on document type and field name, and turn matching rows into
 * ExportConditionField objects. Field names are quote-escaped before they go into a filter
 * expression.
 */
using System;
using System.IO;
using System.Reflection;
using System.Data;
using System.Xml;

namespace SelsaRo.U8.WELNOREN.DTF
{
	/// <summary>
	/// 默认的自定义报表配置接口
	/// </summary>
	internal class DefaultExpCondFieldService : IExpCondFieldService
	{
		/// <summary>
		/// ThreadStatic, so each thread builds and keeps its own instance and table; the resource
		/// is parsed once per thread, not once per process.
		/// </summary>
		[ThreadStatic]
		private static DefaultExpCondFieldService __singleton;
		private DataTable __buffer = new DataTable();
		private int __docCount;

		private DefaultExpCondFieldService()
		{
		}

		public static IExpCondFieldService Instance
		{
			get
			{
				if (__singleton == null)
				{
					__singleton = new DefaultExpCondFieldService();

					// Columns must exist before rows are added, so the structure step runs first.
					__singleton.__InitBufferStruct();
					__singleton.__LoadFieldData();
				}
				return __singleton;
			}
		}
		private void __InitBufferStruct()
		{
			// Doc Type
			DataColumn colDocType = new DataColumn("DocType", Type.GetType("System.String"), null, MappingType.Attribute);
			this.__buffer.Columns.Add(colDocType);
			colDocType.AllowDBNull = false;
			colDocType.Unique = false;
			// Field Name
			DataColumn colFieldName = new DataColumn("FieldName", Type.GetType("System.String"), null, MappingType.Attribute);
			this.__buffer.Columns.Add(colFieldName);
			colFieldName.AllowDBNull = false;
			colFieldName.Unique = false;
			// DB Column Name
			DataColumn colDBName = new DataColumn("DBName", Type.GetType("System.String"), null, MappingType.Attribute);
			this.__buffer.Columns.Add(colDBName);
			colDBName.AllowDBNull = false;
			colDBName.Unique = false;
			// DataType - TypeCode
			DataColumn colFieldType = new DataColumn("DataType", Type.GetType("System.String"), null, MappingType.Attribute);
			this.__buffer.Columns.Add(colFieldType);
			colFieldType.AllowDBNull = true;
			colFieldType.Unique = false;
			// FieldDescription
			DataColumn colFieldDesc = new DataColumn("Description", Type.GetType("System.String"), null, MappingType.Attribute);
			this.__buffer.Columns.Add(colFieldDesc);
			colFieldDesc.AllowDBNull = true;
			colFieldDesc.Unique = false;
		}
		private void __LoadFieldData()
		{
			string resName = "SelsaRo.U8.WELNOREN.DTF.UIPMap.ExportConditionField.xml";
			Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resName);
			XmlReader reader = new XmlTextReader(stream);
			XmlDocument doc = new XmlDocument();
			doc.Load(reader);
			// LastChild is taken as the root element, which steps past a leading XML declaration.
			// DocCount counts Doc elements even when they have no Field children.
			XmlNodeList nodes = doc.LastChild.SelectNodes("./Doc");
			this.__docCount = nodes.Count;
			XmlNodeList subNodes = null;
			DataRow dr = null;
			foreach (XmlNode docNode in nodes)
			{
				subNodes = docNode.SelectNodes("./Field");
				foreach (XmlNode fieldNode in subNodes)
				{
					dr = this.__buffer.NewRow();
					dr["DocType"] = docNode.Attributes["Name"].Value;
					dr["FieldName"] = fieldNode.Attributes["Name"].Value;
					if (fieldNode.Attributes["DBName"] != null)
					{
						dr["DBName"] = fieldNode.Attributes["DBName"].Value;
					}
					else
					{
						// A missing DBName falls back to the field name, so the non-nullable
						// DBName column is always filled.
						dr["DBName"] = dr["FieldName"];
					}
					// The Type attribute is read directly; its text is later parsed as a TypeCode
					// member name such as "Int32".
					dr["DataType"] = fieldNode.Attributes["Type"].Value;
					if (fieldNode.Attributes["Description"] != null)
						dr["Description"] = fieldNode.Attributes["Description"].Value;

					this.__buffer.Rows.Add(dr);
				}
			}
		}
		/// <summary>
		/// Builds a new object from a row on each call. Description is not carried over. DocType
		/// and DataType text is parsed to enums by name, so text that does not match a member
		/// throws ArgumentException here.
		/// </summary>
		private ExportConditionField __CreateExpCondField(DataRow rowData)
		{
			ExportConditionField instance = new ExportConditionField();
			instance.Name = (string)rowData["FieldName"];
			instance.DocType = UtilityClass.ConvertDocTypeEnumType((string)rowData["DocType"]);
			instance.DBName = (string)rowData["DBName"];
			instance.FieldType = UtilityClass.ConvertTypeCodeEnumType((string)rowData["DataType"]);
			return instance;
		}
		private static string __EscapeFilterValue(string value)
		{
			// Doubles single quotes so the value stays inside the quoted Select literal: a'b
			// becomes a''b. Null passes through unchanged.
			return value == null ? null : value.Replace("'", "''");
		}

		#region IExpCondFieldService 成员

		public ExportConditionField[] this[EnumDocType docType]
		{
			get
			{
				DataRow[] rows = this.__buffer.Select("DocType = '" + docType.ToString() + "'");

				// Returns null, not an empty array, when the document type has no fields.
				if (rows.Length == 0)
					return null;
				ExportConditionField[] fields = new ExportConditionField[rows.Length];
				for (int i = 0; i < rows.Length; i++)
				{
					fields[i] = __CreateExpCondField(rows[i]);
				}
				return fields;
			}
		}
		public ExportConditionField this[EnumDocType docType, string fieldName]
		{
			get
			{
				// The existence check guarantees the [0] below has a row; with duplicate names,
				// the first matching row wins.
				if (!ContainsField(docType, fieldName))
					return null;
				DataRow row = this.__buffer.Select("DocType = '" + docType.ToString() + "' And FieldName = '" + __EscapeFilterValue(fieldName) + "'")[0];
				return this.__CreateExpCondField(row);
			}
		}
		public ExportConditionField this[EnumDocType docType, int index]
		{
			get
			{
				DataRow[] rows = this.__buffer.Select("DocType = '" + docType.ToString() + "'");
				// The index counts only within this document type's rows, in table order. An index
				// at or past the count gives null: with 3 fields, index 3 returns null.
				if (rows.Length < 1 || rows.Length <= index)
					return null;
				return this.__CreateExpCondField(rows[index]);
			}
		}
		public int DocCount
		{
			get
			{
				return this.__docCount;
			}
		}
		public int FieldCount(EnumDocType docType)
		{
			// Number of fields listed for the document type; zero when the type is absent.
			return this.__buffer.Select("DocType = '" + docType.ToString() + "'").Length;
		}
		public bool ContainsDoc(EnumDocType docType)
		{
			return this.__buffer.Select("DocType = '" + docType.ToString() + "'").Length > 0;
		}
		public bool ContainsField(EnumDocType docType, string fieldName)
		{
			return this.__buffer.Select("DocType = '" + docType.ToString() +
				"' And FieldName = '" + __EscapeFilterValue(fieldName) + "'").Length > 0;
		}

		public bool ContainsField(string fieldName)
		{
			// Searches across all document types.
			return this.__buffer.Select("FieldName = '" + __EscapeFilterValue(fieldName) + "'").Length > 0;
		}

		#endregion
	}
}
