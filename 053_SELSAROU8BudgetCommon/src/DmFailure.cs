/*
 * Provides a shared resource manager and a set of XML helpers. ResourcesConfig is created lazily
 * on the first BudgetRes call, and that construction fills the static manager that BudgetResMgr
 * returns. XmlFunction builds and inspects XmlDocument nodes. Its BgXmlToTable method loads a
 * schema file from the system directory, reads XML rows against it and returns a table, using an
 * optional "_opera" column to set each row's state.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml;
using System.Resources;
using System.Reflection;
using SELSARO.U8.Budget.Common;

namespace SELSARO.U8.Budget.Common
{
    /// <summary>
    /// 获取各个方面资源文件
    /// </summary>
    public class ResourcesConfig
    {
        /// <summary>
        /// 单例模式
        /// </summary>
        private static ResourcesConfig instance = null;

        /// <summary>
        /// Static, so it is only set when the private constructor runs; BudgetResMgr returns null
        /// until BudgetRes has been called.
        /// </summary>
        private static ResourceManager resMgr;
        private ResourcesConfig()
        {
            // Loads the assembly by its simple name, and the next line reads the named resource
            // set from it.
            Assembly theAssembly = System.Reflection.Assembly.Load("SELSARO.U8.Budget.Common");
            resMgr = new ResourceManager("SELSARO.U8.Budget.Common.Resources.ResBudget", theAssembly);
        }
        /// <summary>
        /// 新加入的资源配置文件方法
        /// </summary>
        public static ResourcesConfig BudgetRes()
        {
            // The first call builds the instance and later calls return that same object.
            if (instance == null)
            {
                instance = new ResourcesConfig();
            }
            return instance;
        }

        /// <summary>
        /// 资源文件管理器.
        /// </summary>
        public ResourceManager BudgetResMgr
        {
            get
            {
                return resMgr;
            }
        }
    }
    public class XmlFunction
    {
        public XmlFunction()
        {

        }
        //微技术接口将返回数据中的“＜”和“＞”替换回来
        public String RelaceXmlValue(String strXml)
        {
            // Only a full-width bracket followed by a semicolon is replaced, so a bare full-width
            // bracket is left unchanged.
            String strNewXml = strXml.Replace("＜;", "&lt;");
            strNewXml = strNewXml.Replace("＞;", "&gt;");
            return strNewXml;
        }

        /// <summary>
        /// 填充一个节点并添加到指定的父节点上
        ///</summary>
        public static XmlElement XMLAppendChild(XmlDocument objXMLDoc, XmlNode objNode, string strChildName, string strChildText)
        {
            XmlElement objChildNode = objXMLDoc.CreateElement(strChildName);
            // InnerText stores strChildText as plain text, so a "<" or "&" in it is escaped
            // rather than parsed.
            objChildNode.InnerText = strChildText;
            objNode.AppendChild(objChildNode);
            return objChildNode;
        }

        ///<summary>
        /// 填充一个节点的属性信息
        ///</summary>
        public static XmlAttribute XMLSetAttribute(XmlDocument objXMLDoc, XmlNode objNode, string strAttrName, string strAttrValue)
        {
            XmlAttribute objAttribute = objXMLDoc.CreateAttribute(strAttrName);
            objAttribute.Value = strAttrValue;
            // SetNamedItem replaces any attribute of the same name already on the node, so a
            // repeated call overwrites the value.
            objNode.Attributes.SetNamedItem(objAttribute);
            return objAttribute;
        }

        //该函数用来判断节点Node是否存在节点名为NodeName
        public static int XmlHasChildNode(XmlElement Node, string NodeName)
        {
            if ((Node).HasChildNodes)
            {
                // The index counts every child node, including text and comment nodes, so it is
                // the position in ChildNodes and not among elements only.
                for (int i = 0; i <= Node.ChildNodes.Count - 1; i++)
                {
                    if (Node.ChildNodes[i].Name == NodeName)//如果存在节点名为NodeName那么返回位置
                        return i;
                }
            }
            return -1;//不存在该节点
        }

        /// <summary>
        /// 将Xml数据转换为Table数据
        /// </summary>
        /// <param name="strXmlData">XMl数据</param>
        /// <param name="strTableName">结果DataTable名</param>
        /// <param name="strSchemaFileName">架构文件</param>
        public static DataTable BgXmlToTable(string strXmlData, string strTableName, string strSchemaFileName)
        {
            DataSet dstData = new DataSet();
            //读入架构
            dstData.ReadXmlSchema(System.Environment.SystemDirectory + @"\" + strSchemaFileName);
            // On empty data the schema-only table is returned with no rows, so the schema must
            // define at least one table.
            if (strXmlData == "")
            {
                return dstData.Tables[0];
            }
            // Renames the generic Table1 row elements so the rows map to the schema table named
            // strTableName.
            strXmlData = strXmlData.Replace("<Table1>", "<" + strTableName + ">");
            strXmlData = strXmlData.Replace("</Table1>", "</" + strTableName + ">");
            System.IO.StringReader objSR = new System.IO.StringReader(strXmlData);
            try
            {
                XmlReaderSettings objSettings = new XmlReaderSettings();
                objSettings.DtdProcessing = DtdProcessing.Prohibit;
                objSettings.XmlResolver = null;
                using (XmlReader objReader = XmlReader.Create(objSR, objSettings))
                {
                    dstData.ReadXml(objReader, XmlReadMode.ReadSchema);
                }
            }
            catch
            {
                // Any read failure, including a DTD rejected by the settings above, is rethrown
                // with this fixed message and without the inner exception.
                throw new Exception("数据不符合规范！");
            }
            // Without an "_opera" column this copy is returned as read.
            DataTable dtResult = dstData.Tables[0].Copy();
            if (dstData.Tables[0].Columns.IndexOf("_opera") > -1)
            {
                dtResult.Columns.Remove("_opera");
                dtResult.Clear();
                dtResult.AcceptChanges();
                foreach (DataRow objRow in dstData.Tables[0].Rows)
                {
                    DataTable objTable;
                    // A per-row copy with "_opera" removed gives an ItemArray in the same column
                    // order as dtResult.
                    objTable = dstData.Tables[0].Copy();
                    objTable.Clear();
                    objTable.ImportRow(objRow);
                    objTable.Columns.Remove("_opera");
                    objTable.AcceptChanges();
                    DataRow desRow;
                    // Passing false leaves the loaded row with pending changes, so a new row
                    // starts as Added.
                    desRow = dtResult.LoadDataRow(objTable.Rows[0].ItemArray, false);

                    // Matching is case-sensitive. A DBNull value gives "", matches no case and
                    // leaves the row Added.
                    switch (objRow["_opera"].ToString())
                    {
                        case "Add":
                            continue;
                        case "Del":
                            // Accepting first makes the row Unchanged, so Delete marks it Deleted
                            // and keeps it in the table rather than removing an added row
                            // outright.
                            desRow.AcceptChanges();
                            desRow.Delete();
                            continue;
                        case "Modify":
                            // Accepting first gives the row an original version, so the empty edit
                            // pair then marks it Modified rather than Added.
                            desRow.AcceptChanges();
                            desRow.BeginEdit();
                            desRow.EndEdit();
                            continue;
                    }
                }
            }

            return dtResult;
        }
    }
}
