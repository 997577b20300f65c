/*
 * Static helpers over System.Xml nodes, plus one XML-to-DataTable loader. Child and attribute
 * lookups report a position, or -1 when nothing matches, and the attribute setters either add or
 * only change depending on the overload. XmlSearchNode walks the tree depth first through
 * ShowTree. BgXmlToTable reads a schema file from the system directory, renames the row elements
 * to a given table name, loads the data and, when rows carry an _opera column, turns each row's
 * marker into a row state.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;

namespace SELSARO.U8.Budget.SystemFramework.Utility
{
    /// <summary>
    /// Xml方法包装类
    /// </summary>
    public class XmlFunction
    {
        /// <summary>
        /// The nodes keyed (and so ordered) by the integer value of an attribute.
        /// </summary>
        static public System.Collections.SortedList SortXmlXmlNodeListByAttribute(XmlNodeList nodes, string attributeName)
        {
            // Keys are the attribute values as integers, so iteration runs in numeric order:
            // values 3, 1, 2 come out as 1, 2, 3. A missing attribute, a non-integer value or two
            // equal values make this throw.
            System.Collections.SortedList sorted = new System.Collections.SortedList();
            foreach (XmlNode node in nodes)
                sorted.Add(Convert.ToInt32(node.Attributes[attributeName].Value), node);
            return sorted;
        }

        /// <summary>
        /// Swaps the text of two nodes.
        /// </summary>
        static public void ExchangeXmlNodeContent(XmlNode node1, XmlNode node2)
        {
            // Setting InnerText replaces all children with one text node, so any child elements
            // under either node are lost in the swap.
            string text = node1.InnerText;
            node1.InnerText = node2.InnerText;
            node2.InnerText = text;
        }

        /// <summary>
        /// The index, from startIndex on, of the first attribute whose name ends with nameSuffix,
        /// whose value is value and whose name is not among usedNames (each followed by an apostrophe); -1 if none.
        /// </summary>
        static public int XmlHasAttribute(XmlNode Node, string nameSuffix, string value, int startIndex, string usedNames)
        {
            // A negative start is treated as 0. Example: with usedNames "a:id'b:id'", attributes
            // named a:id and b:id are skipped.
            for (int i = Math.Max(startIndex, 0); i < Node.Attributes.Count; i++)
            {
                XmlAttribute attr = Node.Attributes[i];
                if (attr.Name.EndsWith(nameSuffix) && attr.Value == value && usedNames.IndexOf(attr.Name + "'") < 0)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 设置节点属性
        /// </summary>
        /// <param name="objXMLDoc">XmlDocument</param>
        /// <param name="objNode">XmlNode</param>
        /// <param name="strAttrName">属性名</param>
        /// <param name="strAttrValue">属性值</param>
        /// <returns>XmlAttribute</returns>
        static public XmlAttribute XmlSetAttribute(XmlDocument objXMLDoc, XmlNode objNode, string strAttrName, string strAttrValue)
        {
            XmlAttribute newAtt;
            newAtt = objXMLDoc.CreateAttribute(strAttrName);
            newAtt.InnerXml = strAttrValue;
            // SetNamedItem replaces an attribute of the same name or adds a new one, so this
            // overload always leaves the attribute present.
            objNode.Attributes.SetNamedItem(newAtt);

            return newAtt;
        }

        /// <summary>
        /// 反系列化为DataTable
        /// </summary>
        /// <param name="strXmlData">Xml字符串</param>
        /// <param name="strTableName">数据表的名称</param>
        /// <param name="strSchemaFileName">Xml结构的描述文件名称</param>
        /// <returns>DataTable</returns>
        static public System.Data.DataTable BgXmlToTable(string strXmlData, string strTableName, string strSchemaFileName)
        {
            DataSet dsBgData = new DataSet();

            //读取结构描述文件
            dsBgData.ReadXmlSchema(System.Environment.SystemDirectory + "\\" + strSchemaFileName);

            if (strXmlData == "")
            {

                // Empty input returns the schema's first table with no rows; that first table is
                // the one used throughout.
                return dsBgData.Tables[0];

            }

            //替换<Table1>为<指定数据表名称>
            strXmlData = strXmlData.Replace("<Table1>", "<" + strTableName + ">");
            strXmlData = strXmlData.Replace("</Table1>", "</" + strTableName + ">");

            //替换<Table>为<指定数据表名称>
            strXmlData = strXmlData.Replace("<Table>", "<" + strTableName + ">");
            strXmlData = strXmlData.Replace("</Table>", "</" + strTableName + ">");

            StringReader objReader;
            objReader = new StringReader(strXmlData);
            
            try
            {
                // InferSchema keeps the loaded schema and adds tables or columns for any elements
                // it does not describe.
                dsBgData.ReadXml(objReader, XmlReadMode.InferSchema);
            }
            catch
            {
                // Any read failure is replaced by this AppException; the original exception is not
                // kept.
                throw new AppException("数据不符合规范！", new string[0]);
            }

            // A copy, so the edits below leave the DataSet's own table untouched, and that table
            // is still read for the _opera values.
            DataTable dtBgData = dsBgData.Tables[0].Copy();

            //WebService返回的数据可能会带有 _opera的列
            //_opera包含对数据行的操作（添加、修改、删除）
            //根据_opera删除或修改数据行
            //删除带有_opera的列

            //WebService返回的数据可能会带有 _opera的列
            if (dsBgData.Tables[0].Columns.IndexOf("_opera") > -1)
            {
                //根据_opera删除或修改数据行
                //删除带有_opera的列
                dtBgData.Columns.Remove("_opera");
                // Emptied and accepted so that the rows loaded below start from an empty table
                // with no pending changes.
                dtBgData.Clear();
                dtBgData.AcceptChanges();
                foreach (DataRow dr in dsBgData.Tables[0].Rows)
                {
                    //将每行的 _opera列摘除后，通过LoadDataRow导入原始数据集

                    DataTable tmpdt = dsBgData.Tables[0].Copy();
                    tmpdt.Clear();
                    tmpdt.ImportRow(dr);

                    tmpdt.Columns.Remove("_opera");
                    tmpdt.AcceptChanges();
                    // With acceptChanges set to false, a newly loaded row is in the Added state,
                    // which is the state an Add marker keeps.
                    DataRow tmpdr = dtBgData.LoadDataRow(tmpdt.Rows[0].ItemArray, false);

                    // Any marker other than the three below leaves the row as Add does.
                    switch (dr["_opera"].ToString()) 
                    {
                        case "Add":
                            break;

                        case "Del":
                            // Accepting before Delete marks the row Deleted instead of removing it
                            // outright, which is what Delete does to an Added row.
                            tmpdr.AcceptChanges();
                            tmpdr.Delete();
                            break;

                        case "Modify":
                            // The row is accepted and then given an edit that changes no values.
                            tmpdr.AcceptChanges();
                            tmpdr.BeginEdit();
                            tmpdr.EndEdit();
                            break;
                    }
                }
            }

            return dtBgData;
        }

        /// <summary>
        /// 获取子节点的索引
        /// </summary>
        /// <param name="Node">节点</param>
        /// <param name="NodeName">子节点的名称</param>
        /// <returns>返回子节点的索引值，若不包含则返回值为-1</returns>
        static public int XmlHasChildNode(XmlNode Node, string NodeName)
        {
            // The index counts every child node, text and comments included, and only direct
            // children are searched. Example: for <a>text<b/></a>, searching for b returns 1.
            if (Node.HasChildNodes)
            {
                int index = 0;
                foreach (XmlNode n in Node.ChildNodes)
                {
                    if (n.Name == NodeName)
                    {
                        return index;
                    }

                    index++;
                }
            }
            return -1;
        }

        /// <summary>
        /// 查找节点
        /// </summary>
        /// <param name="Node">节点</param>
        /// <param name="NodeName">节点名称</param>
        /// <returns>返回节点</returns>
        static public XmlNode XmlSearchNode(XmlNode Node, string NodeName)
        {
            //状态不满足
            if (!Node.HasChildNodes)
                return null;

            // A node with no children gives null even if its own name matches; otherwise Node
            // itself is checked first and then its descendants, depth first. Passing an
            // XmlDocument returns null because it is not an element, so pass its DocumentElement
            // instead.
            return ShowTree(Node, NodeName);
        }

        /// <summary>
        /// 获取属性的索引
        /// </summary>
        /// <param name="Node">节点</param>
        /// <param name="AttributeName">属性名称</param>
        /// <returns>返回索引，若值为-1则不含</returns>
        static public int XmlHasAttribute(XmlNode Node, string AttributeName)
        {
            // Attributes is null for nodes that are not elements, so only elements may be passed
            // here.
            if (Node.Attributes.Count > 0)
            {
                int index = 0;
                foreach (XmlAttribute a in Node.Attributes)
                {
                    if (a.Name == AttributeName)
                    {
                        return index;
                    }

                    index++;
                }
            }
            return -1;
        }

        /// <summary>
        /// 插入子节点
        /// </summary>
        /// <param name="objXMLDoc">XML文档</param>
        /// <param name="objNode">父节点</param>
        /// <param name="strChildName">子节点名称</param>
        /// <param name="strChildText">子节点值</param>
        /// <returns></returns>
        static public XmlElement XmlAppendChild(XmlDocument objXMLDoc, XmlNode objNode, string strChildName, string strChildText)
        {
            try
            {
                XmlElement objChildNode = objXMLDoc.CreateElement(strChildName);
                // InnerXml parses the text, so "a<b/>" gives a text node and a <b> child. Markup
                // that does not parse throws before the child is appended, and null is returned.
                if (strChildText != null) objChildNode.InnerXml = strChildText;
                objNode.AppendChild(objChildNode);
                return objChildNode;
            }
            catch (Exception e)
            {
                string mes = e.Message;
                return null;
            }
 
        }

        /// <summary>
        /// 插入子节点
        /// </summary>
        /// <param name="objXMLDoc">XML文档</param>
        /// <param name="objNode">父节点</param>
        /// <param name="strChildName">子节点名称</param>
        /// <param name="strChildText">子节点值</param>
        /// <param name="iPosition">插入位置</param>
        /// <returns></returns>
        static public XmlNode XmlAppendChild(XmlDocument objXMLDoc, XmlNode objNode, string strChildName, string strChildText, int iPosition)
        {
            try
            {
                XmlNode objChildNode = objXMLDoc.CreateElement(strChildName);
                objChildNode.InnerXml = strChildText;
                if(iPosition == -1)
                {
                    objNode.AppendChild(objChildNode);
                }
                else
                {
                    // Example: iPosition 0 inserts before the first child. An index past the end
                    // makes Item return null, and InsertBefore with a null reference appends at
                    // the end.
                    objNode.InsertBefore(objChildNode, objNode.ChildNodes.Item(iPosition));
                }

                return objChildNode;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// 设置节点属性
        /// </summary>
        /// <param name="objNode">节点</param>
        /// <param name="strAttrName">属性名</param>
        /// <param name="strAttrValue">属性值</param>
        /// <returns></returns>
        static public bool XmlSetAttribute(XmlNode objNode, string strAttrName, string strAttrValue)
        {

            // Unlike the overload that takes an XmlDocument, this one never adds an attribute: it
            // returns false when the name is absent.
            if (XmlHasAttribute(objNode, strAttrName) == -1)
            {
                return false;
            }
            objNode.Attributes.GetNamedItem(strAttrName).Value = strAttrValue;
            return true;
        }

        /// <summary>
        /// 插入属性节点
        /// </summary>
        /// <param name="objXMLDoc">XML文档</param>
        /// <param name="objNode">节点</param>
        /// <param name="strAttrName">属性名</param>
        /// <param name="strAttrValue">属性值</param>
        /// <returns></returns>
        static public XmlAttribute XmlAppendAttribute(XmlDocument objXMLDoc, XmlNode objNode, string strAttrName, string strAttrValue)
        {
            try
            {
                XmlAttribute Attribute = objXMLDoc.CreateAttribute(strAttrName);
                // Value is stored as literal text; nothing in it is parsed as markup.
                Attribute.Value = strAttrValue;
                objNode.Attributes.SetNamedItem(Attribute);
                return Attribute;
            }
            catch
            {
                return null;
            }
            
        }

        /// <summary>
        /// 获取属性值
        /// </summary>
        /// <param name="Node">节点</param>
        /// <param name="AttributeName">属性名称</param>
        /// <param name="renValue">属性值</param>
        /// <returns>返回节点属性值</returns>
        static public bool XmlGetAttribute(XmlNode Node, string AttributeName, ref string renValue)
        {
            if (XmlHasAttribute(Node, AttributeName) != -1)
            {
                // renValue changes only when the attribute exists; otherwise it keeps whatever the
                // caller put in.
                renValue = Node.Attributes.GetNamedItem(AttributeName).Value;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 合并节点
        /// </summary>
        /// <param name="Docs">主要添加部分的XML文档</param>
        /// <param name="Noded">要添加的XML节点对象</param>
        /// <returns></returns>
        static public bool XmlMergeNode(ref XmlDocument Docs, XmlNode Noded)
        {
            foreach (XmlNode n in Noded.ChildNodes)
            {
                // ImportNode with deep set to true copies each child and its subtree into Docs;
                // Noded itself is not changed, and the method always returns true.
                XmlNode importNode = Docs.ImportNode(n, true);
                Docs.DocumentElement.AppendChild(importNode);
            }

            return true;
        }

        static private XmlNode ShowTree(XmlNode node, string NodeName)
        {
            // Nodes that are not elements end their branch, so text, comments and the document
            // node itself are never searched into.
            if (node.NodeType != XmlNodeType.Element)
                return null;
            if (node.Name == NodeName)
            {
                return node;
            }
            else
            {
                if (node.HasChildNodes)
                {
                    // Children are tried in order, and each is searched fully before its next
                    // sibling, giving a depth-first, pre-order search.
                    node = node.FirstChild;
                    while (node != null)
                    {
                        XmlNode tempNode = ShowTree(node, NodeName);
                        if (tempNode != null) return tempNode;
                        node = node.NextSibling;
                    }
                    return null;
                }
                else
                    return null;
            }
        }
    }
}
