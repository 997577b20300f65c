/*
 * Small XML helpers: adding a child element or an attribute to a node, finding a child by name,
 * and flattening one DataTable into an XML string. All are static except ConvertToXml.
 */
using System.Xml;
using System.Data;
namespace SELSARO.SYDAFEN.Common.Util
{
	public class SYDAFENXml
	{
		public SYDAFENXml()
		{
		}
		public static XmlElement XMLAppendChild(XmlDocument objXMLDoc,XmlNode objNode,string strChildName,string strChildText)
		{
			XmlElement objXMLElem ;
			objXMLElem = objXMLDoc.CreateElement(strChildName);
			// InnerXml parses the text as markup, so strChildText may contain child elements but
			// must be well-formed; a bare '<' or '&' makes it throw.
			objXMLElem.InnerXml = strChildText;
			objNode.AppendChild(objXMLElem);
			return objXMLElem;
		}	
		public static XmlAttribute XMLSetAttribute(XmlDocument objXMLDoc,XmlNode objNode,string strAttrName,string strAttrValue)
		{
			XmlAttribute objXMLAttr ;
			objXMLAttr = objXMLDoc.CreateAttribute(strAttrName);
			// The attribute value is also set through InnerXml, so it is parsed rather than stored
			// verbatim.
			objXMLAttr.InnerXml = strAttrValue;
			objNode.Attributes.SetNamedItem(objXMLAttr);
			return objXMLAttr;
		}		
		/// <summary>
		/// 查看Node下面有无指定Name的子Node
		/// </summary>
		/// <param name="Node"></param>
		/// <param name="NodeName"></param>
		/// <returns>若有，则返回其子Node序数,若无，则返回-1</returns>
		public static int XmlHasChildNode(XmlElement Node, string NodeName)
		{
			if(Node.HasChildNodes)
			{
				// Returns the index of the first match only, counted among all child nodes, text
				// and comment nodes included.
				for(int i=0; i <= Node.ChildNodes.Count - 1;i++)
				{
					if(Node.ChildNodes[i].Name == NodeName)
					{
						return i;
					}
				}
			}
			//通过循环，若无相应NODE，则返回 -1
			return -1;

		}

		/// <summary>
		/// 将数据库中的DataSet中的数据按照指定的表名转换为一个Xml片断/XmlDocument
		/// </summary>
		/// <param name="ds">数据集</param>
		/// <param name="TableName">ds中指定的表名</param>
		/// <returns>产生的Xml 字符串</returns>
		public string ConvertToXml(DataSet ds,string TableName)
		{
			//此函数用于如下情况：ds中已经查询出数据，仅需要将之转换为XML数据即可，
			//得到这一存储有XML数据的字符串...
			DataTable dt = ds.Tables[TableName];
			XmlDocument doc = new XmlDocument();
			DataRowCollection rows = dt.Rows;
			DataColumnCollection cscaps = dt.Columns;
			XmlElement root = doc.CreateElement(ds.DataSetName);
			doc.AppendChild(root);
			
			foreach (DataRow row in rows)
			{
				foreach (DataColumn cscap in cscaps)
				{
					// One element is created per cell, not per row, each holding a single
					// attribute named after the column caption: two rows of three columns give six
					// sibling elements under a root named after the DataSet.
					XmlNode XMLElem = doc.CreateNode(XmlNodeType.Element,TableName,"");
					XmlAttribute attr = doc.CreateAttribute(cscap.Caption);
					// DBNull values become empty strings.
					attr.Value = row[cscap].ToString();
					XMLElem.Attributes.Append(attr);
					root.AppendChild(XMLElem);
				}
			}  

			return doc.OuterXml;
		}

	}

}
