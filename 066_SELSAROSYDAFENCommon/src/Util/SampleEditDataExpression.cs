/*
 * Static helpers that turn a DataTable into an XML string with one element per row, writing each
 * chosen column as an attribute. Aliases go under AliasData, basic indexes under BasicIndexData
 * and complex indexes under ComplexIndexData. Columns are read by position, not by name, so each
 * table must have its columns in the order the method expects. Each call builds its own
 * XmlDocument and returns the outer XML of the root element, with no declaration. An empty table
 * yields only the root element.
 */
using System.Xml;

using System.Xml.Xsl;
using System.Data;

namespace SELSARO.SYDAFEN.Common.Util
{
	/// <summary>
	/// SampleEditDataExpression 的摘要说明。
	/// </summary>
	public class SampleEditDataExpression
	{
		public SampleEditDataExpression()
		{
		}

		/// <summary>
		/// 获取别名XML字符串  属性模式
		/// </summary>
		/// <param name="table">XML数据表</param>
		/// <returns>XML字符串</returns>
		public static string GetAliasXmlStringAttributeTypeByTable(DataTable table)
		{
			// Reads columns 0 to 4 as alias ID, sheet name, cell coordinate, sheet ID and display
			// sheet name. A table with fewer than five columns throws when a row is indexed.
			string AliasID,AliasName,strCell,SheetID;
			int iCount = table.Rows.Count ;  
			XmlDocument doc = new XmlDocument();

			doc.LoadXml("<AliasData></AliasData>");
			//创建根结点
			XmlNode rootNode = doc.DocumentElement;

			// No row is filtered: each row produces exactly one Alias element, whatever its
			// values.
			for (int i=0;i<iCount;i++)
			{
				DataRow Item = table.Rows[i] ;
				//从DataTable中读出指标名称和指标单元格坐标

				AliasID=SYDAFENString.ToString(Item[0]);
				AliasName =SYDAFENString.ToString(Item[1]);
				strCell=SYDAFENString.ToString(Item[2]);
				SheetID=SYDAFENString.ToString(Item[3]);
				string strShowSheet = SYDAFENString.ToString(Item[4]);
				//创建一个AliasDataRow结点，显示别名信息
				XmlNode AliasDataNode = doc.CreateElement("Alias");

				System.Xml.XmlAttribute IDAttribute = doc.CreateAttribute("AliasID");
				// InnerText stores the raw value, and characters such as & or quotes are escaped
				// when OuterXml is written.
				IDAttribute.InnerText = AliasID;
				AliasDataNode.Attributes.Append(IDAttribute);

				System.Xml.XmlAttribute NameAttribute = doc.CreateAttribute("SName");
				NameAttribute.InnerText = AliasName;
				AliasDataNode.Attributes.Append(NameAttribute);

				System.Xml.XmlAttribute CellAttribute = doc.CreateAttribute("CellCoor");
				CellAttribute.InnerText = strCell;
				AliasDataNode.Attributes.Append(CellAttribute);

				System.Xml.XmlAttribute SheetAttribute = doc.CreateAttribute("SheetAttribID");
				SheetAttribute.InnerText = SheetID;
				AliasDataNode.Attributes.Append(SheetAttribute);

				System.Xml.XmlAttribute ShowSheetAttribute = doc.CreateAttribute("SheetName");
				ShowSheetAttribute.InnerText = strShowSheet;
				AliasDataNode.Attributes.Append(ShowSheetAttribute);

				// Rows are appended in table order, so the XML keeps the row order of the table.
				rootNode.AppendChild(AliasDataNode);

			}

			return rootNode.OuterXml ;
		}


		/// <summary>
		/// 获取基本指标XML字符串  属性模式
		/// </summary>
		/// <param name="table"></param>
		/// <returns></returns>
		public static string GetBasicIndexXmlStringAttributeTypeByTable(DataTable table)
		{
			// Reads columns 2 to 5 as sheet ID, name, cell coordinate and alias. Columns 0 and 1
			// are skipped, and the table needs at least six columns.
			string strName, strCell,strAlias,strSheetID;
			int iCount = table.Rows.Count ;  
			XmlDocument doc = new XmlDocument();

			doc.LoadXml("<BasicIndexData></BasicIndexData>");
			
			//创建根结点
			XmlNode rootNode = doc.DocumentElement;
			for (int i=0;i<iCount;i++)
			{
				DataRow Item = table.Rows[i] ;
				// 从DataTable中读出指标名称和指标单元格坐标
				strSheetID=SYDAFENString.ToString(Item[2]);
				strName = SYDAFENString.ToString(Item[3]);
				strCell = SYDAFENString.ToString(Item[4]);
				strAlias=SYDAFENString.ToString(Item[5]);

				XmlNode BasicIndexDataNode = doc.CreateElement("BasicIndex");

				System.Xml.XmlAttribute SheetIDAttribute = doc.CreateAttribute("SheetID");
				SheetIDAttribute.InnerText = strSheetID;
				BasicIndexDataNode.Attributes.Append(SheetIDAttribute);

				System.Xml.XmlAttribute NameAttribute = doc.CreateAttribute("Name");
				NameAttribute.InnerText = strName;
				BasicIndexDataNode.Attributes.Append(NameAttribute);

				System.Xml.XmlAttribute CellAttribute = doc.CreateAttribute("CellCoor");
				CellAttribute.InnerText = strCell;
				BasicIndexDataNode.Attributes.Append(CellAttribute);

				System.Xml.XmlAttribute AliasAttribute = doc.CreateAttribute("Alias");
				AliasAttribute.InnerText = strAlias;
				BasicIndexDataNode.Attributes.Append(AliasAttribute);

				rootNode.AppendChild(BasicIndexDataNode);
			}

			return rootNode.OuterXml ;
		}


		/// <summary>
		/// 获取复杂指标XML字符串  属性模式
		/// </summary>
		/// <param name="table"></param>
		/// <returns></returns>
		public static string GetComplexIndexXmlStringAttributeTypeByTable(DataTable table)
		{

			// Reads columns 2 to 5 as name, cell coordinate, alias and total flag, skipping the
			// first two columns. The total flag is copied as text without being parsed.
			string strName,strCell,strAlias,strIsTotal;
			int iCount = table.Rows.Count ;  
			XmlDocument doc = new XmlDocument();

			doc.LoadXml("<ComplexIndexData></ComplexIndexData>");

			//创建根结点
			XmlNode rootNode = doc.DocumentElement;

			for (int i=0;i<iCount;i++)
			{
				DataRow Item = table.Rows[i] ;
				//从DataTable中读出指标名称和指标单元格坐标	
				strName = SYDAFENString.ToString(Item[2]);
				strCell = SYDAFENString.ToString(Item[3]);
				strAlias=SYDAFENString.ToString(Item[4]);
				strIsTotal=SYDAFENString.ToString(Item[5]);

				XmlNode ComplexIndexDataNode = doc.CreateElement("ComplexIndex");

				System.Xml.XmlAttribute NameAttribute = doc.CreateAttribute("Name");
				NameAttribute.InnerText = strName;
				ComplexIndexDataNode.Attributes.Append(NameAttribute);
				
				System.Xml.XmlAttribute CellAttribute = doc.CreateAttribute("CellCoor");
				CellAttribute.InnerText = strCell;
				ComplexIndexDataNode.Attributes.Append(CellAttribute);

				System.Xml.XmlAttribute AliasAttribute = doc.CreateAttribute("Alias");
				AliasAttribute.InnerText = strAlias;
				ComplexIndexDataNode.Attributes.Append(AliasAttribute);

				System.Xml.XmlAttribute IsTotalAttribute = doc.CreateAttribute("IsTotal");
				IsTotalAttribute.InnerText =  strIsTotal;
				ComplexIndexDataNode.Attributes.Append(IsTotalAttribute);

				rootNode.AppendChild(ComplexIndexDataNode);
			}

			return rootNode.OuterXml ;
		}
	}
}
