/*
 * Holds export filter data. ExportConditionField is one catalogue entry, strExportConditon one
 * comparison clause, and strExportDocFilter the clauses for one document. CreateExportFielter
 * reads the field elements of a filter XML node and looks each name up in the field catalogue for
 * the document type to get its database column and type. It then copies the operator, value and
 * logic from the element's attributes.
 */
using System;

namespace SelsaRo.U8.WELNOREN.DTF
{
	/// <summary>
	/// 自定义结构：定制导出条件数据
	/// </summary>
	internal class ExportConditionField
	{
		public string Name;
		public EnumDocType DocType;
		public string DBName;
		public TypeCode FieldType;

		public ExportConditionField()
		{
		}
	}
	/// <summary>
	/// 导出条件
	/// </summary>
	internal class strExportConditon
	{
		/// <summary>
		/// 字段名：UIP对象字段名
		/// </summary>
		public readonly string Name;
		/// <summary>
		/// 字段名：数据存储库中的字段名
		/// </summary>
		public string DBName;
		/// <summary>
		/// 字段类型 - System.Type.TypeCode
		/// </summary>
		public TypeCode FieldType = TypeCode.String;
		/// <summary>
		/// 逻辑关系
		/// </summary>
		public string LogicRelation;
		/// <summary>
		/// 关系运算符
		/// </summary>
		public string Operation = "=";

		public strExportConditon(string name)
		{
			this.Name = name;
		}
		/// <summary>
		/// 是否需要加空格
		/// </summary>
		public bool NeedSpaceOutChar
		{
			get
			{
				// Only Char, DateTime and String return true. Because FieldType defaults to
				// String, a condition whose type is never set also returns true.
				switch (this.FieldType)
				{
					case TypeCode.Char:
					case TypeCode.DateTime:
					case TypeCode.String:
						return true;
					default:
						return false;
				}
			}
		}
		/// <summary>
		/// 字段值
		/// </summary>
		public object FilterValue;
	}
	/// <summary>
	/// 导出过滤数据结构
	/// </summary>
	internal struct strExportDocFilter
	{
		/// <summary>
		///单据名称
		/// </summary>
		public string Name;
		/// <summary>
		///单据类型
		/// </summary>
		public EnumDocType DocType;
		/// <summary>
		///过滤条件
		/// </summary>
		public strExportConditon[] FilterCondition;

		/// <summary>
		/// 创建过滤条件
		/// </summary>
		/// <param name="filterXml">输入过滤XML节点</param>
		/// <returns></returns>
		public static strExportDocFilter CreateExportFielter(System.Xml.XmlNode filterXml)
		{
			// The node's element name must be an EnumDocType member name, or Enum.Parse throws
			// ArgumentException.
			EnumDocType docType = UtilityClass.ConvertDocTypeEnumType(filterXml.Name);
			return CreateExportFielter(docType, filterXml);
		}
		public static strExportDocFilter CreateExportFielter(EnumDocType docType,System.Xml.XmlNode filterXml)
		{
			strExportDocFilter instance;
			instance.Name = filterXml.Name;
			instance.DocType = docType;
			System.Xml.XmlNodeList nodeList = filterXml.SelectNodes("./field");
			instance.FilterCondition = new strExportConditon[nodeList.Count];
			int index = 0;
			ExportConditionField fieldListItem = null;
			strExportConditon fieldCondition = null;
			foreach (System.Xml.XmlNode node in nodeList)
			{
				// Each name attribute is matched against the catalogue for this document type.
				// Only names found there become conditions and take their DBName and FieldType
				// from it.
				fieldListItem = DefaultExpCondFieldService.Instance[instance.DocType,node.Attributes["name"].Value];
				if (fieldListItem != null)
				{
					fieldCondition = new strExportConditon(node.Attributes["name"].Value);
					fieldCondition.DBName = fieldListItem.DBName;
					fieldCondition.FieldType = fieldListItem.FieldType;
					// A matched field element must carry operation, value and logic attributes.
					// The value is kept as its attribute string.
					fieldCondition.Operation = node.Attributes["operation"].Value;
					fieldCondition.FilterValue = node.Attributes["value"].Value;
					fieldCondition.LogicRelation = node.Attributes["logic"].Value;

					instance.FilterCondition[index++] = fieldCondition;
				}
			}
			return instance;
		}
	}
}
