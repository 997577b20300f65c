/*
 * Static helpers for ASP.NET pages and their data. They toggle the visibility or enabled state of
 * server controls, read and write values in a three-level field/section/key XML string, and
 * convert DataTable rows to and from XML items whose attributes are filtered by a ';'-separated
 * column list. A group of methods returns client script text, and each alert variant prepends
 * getMsgBoxScript so the WinMsgBox function it calls is defined in the page first. Other helpers
 * rewrite formula text into SQL with null and zero guards, parse an OLE DB connection string and
 * round-trip objects through Base64 binary serialization, while MyDebug writes text, XML or
 * serialized objects to files.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Xml;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Runtime.Serialization.Formatters.Binary;
using System.Resources;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.Common.Enum;

namespace SELSARO.SYDAFEN.Common.Util
{
    /// <summary>
    /// Common 通用 功能函数
    /// 
    /// (主要是与具体业务无关)
    /// 包括:通常工具类、要素类管理等
    /// </summary>
    public class CommonFunction
    {
        public CommonFunction()
        { 
        }

        #region web页面操作类普通函数
        /// <summary>
        /// 控件是否显示
        /// </summary>
        /// <param name="ctrl">控件</param>
        /// <param name="show">显示状态，true是显示控件，false隐藏控件</param>
        public static int SetControlShow(System.Web.UI.Control ctrl, bool show)
        {
            // Returns 0 when the style was written, 1 for a null control and 2 for a control that
            // is neither an HtmlControl nor a WebControl.
            if(ctrl == null)
                // 控件不存在
                return 1;
            else if(ctrl is System.Web.UI.HtmlControls.HtmlControl)
            {
                // Only the CSS visibility property is written, so the control is still rendered
                // and keeps its place in the page layout.
                if(show)
                    ((System.Web.UI.HtmlControls.HtmlControl)ctrl).Style["visibility"] = "Show";
                else
                    ((System.Web.UI.HtmlControls.HtmlControl)ctrl).Style["visibility"] = "Hidden";

                return 0;
            }
            else if(ctrl is System.Web.UI.WebControls.WebControl)
            {
                if(show)
                    ((System.Web.UI.WebControls.WebControl)ctrl).Style["visibility"] = "Show";
                else
                    ((System.Web.UI.WebControls.WebControl)ctrl).Style["visibility"] = "Hidden";

                return 0;
            }
            else
                // 未知的控件类型
                return 2;
        }

        /// <summary>
        /// 设置某个控件变灰，是否可用
        /// </summary>
        /// <param name="ctrl">控件</param>
        /// <param name="isEnable">控件是否可用</param>
        public static int SetControlEnable(System.Web.UI.Control ctrl, bool isEnable)
        {
            // Uses the same return codes as SetControlShow: 0 handled, 1 null control, 2
            // unsupported control type.
            if (ctrl == null)
                // 控件不存在
                return 1;
            else if (ctrl is System.Web.UI.HtmlControls.HtmlControl)
            {
                // HtmlGenericControl instances such as span or div are left unchanged, yet the
                // method still reports 0.
                if (ctrl is System.Web.UI.HtmlControls.HtmlGenericControl)//ASP.NET控件
                {
                }
                else
                {
                    // Enabling removes the disabled attribute entirely, because the browser treats
                    // the attribute's mere presence as disabled.
                    if (isEnable)
                        ((System.Web.UI.HtmlControls.HtmlControl)ctrl).Attributes.Remove("disabled");
                    else
                        ((System.Web.UI.HtmlControls.HtmlControl)ctrl).Attributes.Add("disabled", "disabled");
                }

                return 0;
            }
            else if (ctrl is System.Web.UI.WebControls.WebControl)
            {
                // Labels are skipped and also return 0; every other WebControl gets Enabled set to
                // the requested value.
                if (ctrl is Label)//.NET控件
                {
                }
                else
                {
                    if (isEnable)
                        ((System.Web.UI.WebControls.WebControl)ctrl).Enabled = isEnable;
                    else
                        ((System.Web.UI.WebControls.WebControl)ctrl).Enabled = isEnable;
                }
                return 0;
            }
            else
                // 未知的控件类型
                return 2;
        }
        #endregion

        #region 对XML进行操作的相关函数
        /// <summary>
        /// 从Xml中读取数据
        /// </summary>
        /// <param name="source"></param>
        /// <param name="field"></param>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetValueFormXml(string source, string field, string section, string key)
        {
            // Returns an empty string for null or empty input and whenever any of the three levels
            // is missing, so callers cannot tell a missing key from a key whose text is empty.
            string result = "";
            if (source == null || "" == source)
                return "";

            XmlDocument XmlDoc = new XmlDocument();//xml文件
            // With no resolver, LoadXml does not fetch external DTDs or entities named in the
            // string.
            XmlDoc.XmlResolver = null;
            XmlDoc.LoadXml(source);

            XmlElement root = XmlDoc.DocumentElement;
            XmlElement fieldNode, sectionNode, keyNode;
            // The lookup goes one level at a time: field is a child of the root, section a child
            // of field and key a child of section. The returned index is used directly with
            // ChildNodes.Item, and a negative value means the name was not found.
            int index = SYDAFENXml.XmlHasChildNode(root, field);

            if (index < 0)
            {
                return "";
            }
            fieldNode = (XmlElement)root.ChildNodes.Item(index);

            index = SYDAFENXml.XmlHasChildNode(fieldNode, section);

            if (index < 0)
            {
                return "";
            }
            sectionNode = (XmlElement)fieldNode.ChildNodes.Item(index);

            index = SYDAFENXml.XmlHasChildNode(sectionNode, key);

            if (index < 0)
            {
                return "";
            }
            keyNode = (XmlElement)sectionNode.ChildNodes.Item(index);
            // Example: source <HideData><F><S><K>v</K></S></F></HideData> with field F, section S
            // and key K yields v. InnerText also joins the text of any elements nested under the
            // key.
            result = keyNode.InnerText;
            return result;
        }

        /// <summary>
        /// 将数据写入到XML中
        /// </summary>
        /// <param name="source"></param>
        /// <param name="field"></param>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public static string SetValueToXml(string source, string field, string section, string key, string keyValue)
        {
            string result = "";
            XmlDocument XmlDoc = new XmlDocument();//xml文档
            XmlDoc.XmlResolver = null;

            // An empty or null source starts a new document whose root is HideData, so the first
            // write to an empty store builds the whole field/section/key chain.
            if (source == null || "" == source)
            {
                source = "<HideData></HideData>";
            }

            result = source;
            XmlDoc.LoadXml(source);

            XmlElement root = XmlDoc.DocumentElement;
            XmlElement fieldNode, sectionNode, keyNode;
            // Each missing level is appended under its parent and then becomes the parent for the
            // next level. Repeated calls with the same field and section therefore reuse one node
            // and only add or update keys.
            int index = SYDAFENXml.XmlHasChildNode(root, field);

            if(index < 0)
                fieldNode = SYDAFENXml.XMLAppendChild(XmlDoc,root,field,"");
            else
                fieldNode = (XmlElement)root.ChildNodes.Item(index);

            index = SYDAFENXml.XmlHasChildNode(fieldNode, section);

            if (index < 0)
                sectionNode = SYDAFENXml.XMLAppendChild(XmlDoc,fieldNode,section,"");
            else
                sectionNode = (XmlElement)fieldNode.ChildNodes.Item(index);

            index = SYDAFENXml.XmlHasChildNode(sectionNode, key);

            // A new key node receives keyValue when it is created. Setting InnerText on an
            // existing node replaces its text and also discards any child elements it held.
            if (index < 0)
                keyNode = SYDAFENXml.XMLAppendChild(XmlDoc,sectionNode,key,keyValue);
            else
            {
                keyNode = (XmlElement)sectionNode.ChildNodes.Item(index);
                keyNode.InnerText = keyValue;
            }

            // The serialized root element is returned rather than the document, so any XML
            // declaration in the source is dropped from the result.
            result = root.OuterXml;
            return result;
            
        }

        /// <summary>
        /// 将DataTable中的内容，按设置的Xml Schema转化为Xml
        /// </summary>
        /// <param name="dataTable">数据源</param>
        /// <param name="root">Xml文档根节点</param>
        /// <param name="item">明细节点名称</param>
        /// <param name="schema">要素的格式</param>
        public static string ConvertDataTableToXml(DataTable dataTable, string root, string item, string schema)
        {
            // A null table gives an empty string, while a table with no rows still gives the empty
            // root element.
            if(null == dataTable)
            {
                return "";
            }

            int schemaSize = 0;
            string[] schemaString = null;

            // The schema is a ';'-separated list of column names to keep, and null or empty means
            // every column is written. Example: schema "A;B" on columns A, B and C writes only the
            // A and B attributes.
            if(schema != null && "" != schema)
            {
                schemaString = schema.Split(';');
                schemaSize = schemaString.Length;
            }

            string output = "";
            XmlDocument oXMLDocument = new XmlDocument();
            // The root element is created but never added to the document; its OuterXml still
            // serializes it together with the item children appended to it.
            XmlElement oXMLRoot = oXMLDocument.CreateElement(root);//创建根节点
            XmlElement oItem;
            int columnCount = dataTable.Columns.Count;
            int rowCount = dataTable.Rows.Count;

            for (int i=0; i < rowCount; i++)//遍历行
            {
                DataRow row = dataTable.Rows[i];
                // Each row becomes one element named by item, and its columns become that
                // element's attributes.
                oItem = SYDAFENXml.XMLAppendChild(oXMLDocument,oXMLRoot,item,"");//每一行创建一个节点，用来写每行的数据

                for(int j = 0; j<columnCount; j++)
                {
                    // Column names are used as attribute names, so they must be valid XML names.
                    string attrValue = SYDAFENString.ToString(row[j]);//列值
                    string attrName = dataTable.Columns[j].ColumnName;//列名

                    if(schemaSize <= 0)
                    {
                        SYDAFENXml.XMLSetAttribute(oXMLDocument,oItem,attrName,attrValue);
                    }
                    else // 如果是要素项，就把名字和值输出到Xml，否则不输出
                    {
                        // This is a linear scan of the schema list, and break ends it at the first
                        // match, so a name listed twice is still written once.
                        for (int k = 0; k < schemaSize; k++)
                        {
                            if (attrName == schemaString[k])
                            {
                                SYDAFENXml.XMLSetAttribute(oXMLDocument, oItem, attrName, attrValue);
                                break;
                            }
                        }
                    }
                }
            }

            output = oXMLRoot.OuterXml;//XML串
            return output;
        }

        /// <summary>
        /// 将Xml中的内容，按设置的Xml Schema转化到DataTable中
        /// </summary>
        /// <param name="dataTable">目标数据表</param>
        /// <param name="xmlSource">Xml串</param>
        /// <param name="schema">要素的格式</param>
        public static bool ConvertXmlToDataTable(DataTable dataTable, string xmlSource, string schema)
        {
            // Returns false without touching the table for a null table or an empty string.
            // Otherwise rows are appended to whatever the table already holds, and true is
            // returned.
            if(null == dataTable)
                return false;

            if("" == xmlSource)
                return false;

            int schemaSize = 0;
            string[] schemaString = null;

            if(schema != null && "" != schema)
            {
                schemaString = schema.Split(';');
                schemaSize = schemaString.Length;
            }

            XmlDocument oXMLDocument = new XmlDocument();
            oXMLDocument.XmlResolver = null;
            oXMLDocument.LoadXml(xmlSource);
            XmlElement oXMLRoot = oXMLDocument.DocumentElement;
            XmlElement oItem;
            // Every child of the document root is read as one record and cast to XmlElement, so
            // the root must hold only element children. Insignificant whitespace is already
            // dropped by LoadXml's default settings.
            int rootSize = oXMLRoot.ChildNodes.Count;
            int columnCount = dataTable.Columns.Count;
            DataRow newRow;

            for(int i = 0; i < rootSize; i++)
            {
                oItem = (XmlElement)oXMLRoot.ChildNodes.Item(i);
                newRow = dataTable.NewRow();

                for(int j = 0; j < columnCount; j++)
                {
                    string fieldName = dataTable.Columns[j].ColumnName;
                    string fieldType = dataTable.Columns[j].DataType.ToString();
                    string attrValue = "";
                    // A column with no matching attribute reads as an empty string.
                    if(oItem.HasAttribute(fieldName))
                        attrValue = oItem.Attributes.GetNamedItem(fieldName).InnerText;
                    else
                        attrValue = "";

                    if(schemaSize <= 0)
                    {
                        // Only Int32 columns turn empty text into 0. Any other value, including
                        // empty text for other typed columns, goes to the DataRow setter, which
                        // converts the text to the column's type and throws if it cannot.
                        if(attrValue == "" && fieldType == "System.Int32")
                            newRow[fieldName] = 0;
                        else
                            newRow[fieldName] = attrValue;
                    }
                    else
                    {
                        // With a schema, unlisted columns are not assigned, so they keep the
                        // column's default or auto-increment value.
                        for(int k = 0; k < schemaSize; k++)
                        {
                            if(fieldName == schemaString[k])
                            {
                                if(attrValue == "" && fieldType == "System.Int32")
                                    newRow[fieldName] = 0;
                                else
                                    newRow[fieldName] = attrValue;
                                break;
                            }
                        }
                    }
                }

                // Rows.Add enforces the table's constraints, so a duplicate primary key throws
                // here after earlier records were already added.
                dataTable.Rows.Add(newRow);
            }

            return true;
        }

        /// <summary>
        /// 将DataTable中的内容，按设置的Xml Schema转化为Xml
        /// </summary>
        /// <param name="dataTable">数据源</param>
        /// <param name="root">Xml文档根节点</param>
        /// <param name="item">明细节点名称</param>
        /// <param name="schema">要素的格式</param>
        public static string ConvertDataTableToXml(DataTable dataTable, string root, string item, string schema, string innerText)
        {
            if (null == dataTable)
            {
                return "";
            }

            int schemaSize = 0;
            string[] schemaString = null;

            if (schema != null && "" != schema)
            {
                schemaString = schema.Split(';');
                schemaSize = schemaString.Length;
            }

            string output = "";
            XmlDocument oXMLDocument = new XmlDocument();
            XmlElement oXMLRoot = oXMLDocument.CreateElement(root);//创建根节点
            XmlElement oItem;
            int columnCount = dataTable.Columns.Count;
            int rowCount = dataTable.Rows.Count;

            for (int i = 0; i < rowCount; i++)//遍历行
            {
                DataRow row = dataTable.Rows[i];
                oItem = SYDAFENXml.XMLAppendChild(oXMLDocument, oXMLRoot, item, "");//每一行创建一个节点，用来写每行的数据

                for (int j = 0; j < columnCount; j++)
                {
                    string attrValue = SYDAFENString.ToString(row[j]);//列值
                    string attrName = dataTable.Columns[j].ColumnName;//列名

                    if (schemaSize <= 0)
                    {
                        // This works like the three-argument overload, except that the column
                        // named by innerText becomes the element's text instead of an attribute.
                        // Example: innerText "Name" with a row Id=1, Name=Ann gives an item with
                        // an Id attribute of 1 and the text Ann.
                        if (innerText == attrName)
                            oItem.InnerText = attrValue;
                        else
                            SYDAFENXml.XMLSetAttribute(oXMLDocument, oItem, attrName, attrValue);
                    }
                    else // 如果是要素项，就把名字和值输出到Xml，否则不输出
                    {
                        for (int k = 0; k < schemaSize; k++)
                        {
                            if (attrName == schemaString[k])
                            {
                                // With a schema, the text column is written only if the schema
                                // also lists it.
                                if (innerText == attrName)
                                    oItem.InnerText = attrValue;
                                else
                                    SYDAFENXml.XMLSetAttribute(oXMLDocument, oItem, attrName, attrValue);
                                break;
                            }
                        }
                    }
                }
            }

            output = oXMLRoot.OuterXml;//XML串
            return output;
        }

        /// <summary>
        /// 将Xml中的内容，按设置的Xml Schema转化到DataTable中
        /// </summary>
        /// <param name="dataTable">目标数据表</param>
        /// <param name="xmlSource">Xml串</param>
        /// <param name="schema">要素的格式</param>
        public static bool ConvertXmlToDataTable(DataTable dataTable, string xmlSource, string schema, string InnerText)
        {
            if (null == dataTable)
                return false;

            if ("" == xmlSource)
                return false;

            int schemaSize = 0;
            string[] schemaString = null;

            if (schema != null && "" != schema)
            {
                schemaString = schema.Split(';');
                schemaSize = schemaString.Length;
            }

            XmlDocument oXMLDocument = new XmlDocument();
            oXMLDocument.XmlResolver = null;
            oXMLDocument.LoadXml(xmlSource);
            XmlElement oXMLRoot = oXMLDocument.DocumentElement;
            XmlElement oItem;
            int rootSize = oXMLRoot.ChildNodes.Count;
            int columnCount = dataTable.Columns.Count;
            DataRow newRow;

            for (int i = 0; i < rootSize; i++)
            {
                oItem = (XmlElement)oXMLRoot.ChildNodes.Item(i);
                newRow = dataTable.NewRow();

                for (int j = 0; j < columnCount; j++)
                {
                    string fieldName = dataTable.Columns[j].ColumnName;
                    string fieldType = dataTable.Columns[j].DataType.ToString();
                    string attrValue = "";
                    // The column named by InnerText is filled from the element's text, which is
                    // empty when the element has none. Other columns come from attributes as in
                    // the three-argument overload, so an empty text still becomes 0 for an Int32
                    // column.
                    if (InnerText == fieldName)
                    {
                        attrValue = oItem.InnerText;
                    }
                    else
                    {
                        if (oItem.HasAttribute(fieldName))
                            attrValue = oItem.Attributes.GetNamedItem(fieldName).InnerText;
                        else
                            attrValue = "";
                    }

                    if (schemaSize <= 0)
                    {
                        if (attrValue == "" && fieldType == "System.Int32")
                            newRow[fieldName] = 0;
                        else
                            newRow[fieldName] = attrValue;
                    }
                    else
                    {
                        for (int k = 0; k < schemaSize; k++)
                        {
                            if (fieldName == schemaString[k])
                            {
                                if (attrValue == "" && fieldType == "System.Int32")
                                    newRow[fieldName] = 0;
                                else
                                    newRow[fieldName] = attrValue;
                                break;
                            }
                        }
                    }
                }

                dataTable.Rows.Add(newRow);
            }

            return true;
        }
        #endregion

        #region 系统常量管理
        /// <summary>
        /// 判断是否是管理员
        /// </summary>
        /// <param name="userCode">用户编码</param>
        /// <returns>是管理员返回true，否则返回false</returns>
        public static bool IsAdmin(string userCode)
        {
            bool isAdmin = false;
            // The code is trimmed and then compared exactly and case-sensitively, so " ADM "
            // matches a configured ADM but "adm" does not.
            string strUserCode = SYDAFENString.Trim(userCode);
            if (strUserCode.Equals(SYDAFENConfiguration.SystemAdministratorCode))
            {
                isAdmin = true;
            }
            return isAdmin;
        }
        #endregion

        #region Tools

        #region 字符串处理函数

        /// <summary>
        /// 将字符串中用逗号隔离的第一个词取出，并且从字符串中删除
        /// </summary>
        /// <param name="sourceString">ref 要操作的字符串</param>
        /// <param name="firstWord">ref 取出的第一个词</param>
        /// <returns>原字符串去掉dest后的字符串长度</returns>
        public static int PopFirstWord(ref string sourceString, ref string firstWord)
        {
            string tempStr = sourceString;

            if (tempStr != null || tempStr != "")
            {
                int Index;

                // Example: "ab,cd,ef" has its first comma at 2, so firstWord becomes "ab",
                // sourceString becomes "cd,ef" and 5, the length of that remainder, is returned. A
                // null sourceString throws here.
                int i = tempStr.IndexOf(",");
                Index = tempStr.Length;

                // With no comma, or with a comma as the first character, the whole string becomes
                // the word and the source is cleared. In that case the return value is the
                // original length rather than 0. Example: ",x" gives firstWord ",x" and returns 2.
                if (i <= 0)
                {
                    firstWord = tempStr;
                    sourceString = "";
                    return Index;
                }

                firstWord = tempStr.Substring(0, i);
                sourceString = tempStr.Substring(i + 1, Index - i - 1);

                return Index - i - 1;
            }
            else
                return 0;
        }

        /// <summary>
        /// 判断客户端提交的字符串是否包含非法字符
        /// </summary>
        /// <param name="strCode"></param>
        /// <returns></returns>
        public static bool IsStrIrregular3(string strCode)
        {
            //包含字母、数字
            bool flag = Regex.IsMatch(strCode, @"([a-z]|[A-Z]|[0-9])+");
            // The pattern is not anchored, so the result is true when at least one ASCII letter or
            // digit appears anywhere. "@@a" gives true, while "@@" and "" give false.
            if (flag)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 判断客户端提交的字符串是否包含非法字符
        /// </summary>
        /// <param name="strCode"></param>
        /// <returns></returns>
        public static bool IsStrIrregular(string strCode)
        {
            // Returns false as soon as any listed character occurs and true otherwise, so true
            // means the string passed the check. An empty string returns true.
            int iFind = strCode.IndexOfAny(new char[] { '<', '>', ',', '\'', '&', '|', '"' , '/', '\\' });
            if (iFind >= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 判断客户端提交的字符串是否包含非法字符
        /// </summary>
        /// <param name="strCode"></param>
        /// <returns></returns>
        public static bool IsStrIrregular1(string strCode)
        {
            // Works like IsStrIrregular but also rejects +, - and *, so "a-b" passes
            // IsStrIrregular but fails here.
            int iFind = strCode.IndexOfAny(new char[] { '<', '>', ',', '\'', '&', '|', '"', '/', '\\', '+', '-', '*' });
            if (iFind >= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 得到状态栏显示客户机信息的脚本
        /// </summary>
        /// <param name="strFirmName"></param>
        /// <returns></returns>
        public static string getStatusScript(string strFirmName)
        {
            // The firm name is placed inside a single-quoted script literal, so it must not
            // contain a single quote.
            strFirmName = "(" + strFirmName + ")   【示例公司】";
            // On the client, window.status is cut to the 16 characters starting at the first 日期
            // marker and the firm text is appended. If the marker is absent, the status is left
            // unchanged.
            return "<script language='javascript'>var s;s=window.status;if(s.indexOf('日期')>=0){s=s.substring(0,s.indexOf('日期')+16);s=s.concat('" + strFirmName + "');window.status=s;}</script>";
        }

        /// <summary>
        /// 得到显示对话框的脚本
        /// </summary>
        /// <returns></returns>
        public static string getMsgBoxScript()
        {
            // Defines two VBScript functions for the page. WinMsgBox picks its icon from the first
            // keyword found, and the test order matters: 未成功, 没有成功, 未通过 and 没有通过 come before 成功
            // and 通过, which they contain, so 未成功 shows an exclamation rather than information. 失败
            // is tested first, 不允许 and 不能 get the critical icon, and text with no keyword gets the
            // exclamation icon. WinConfirmBox adds an extra button term when the text contains 删除
            // and returns true only for the OK result, 1.
            string strBoxScript = "<script language='Javascript'></script>" +
                "<script language=\"vbscript\" type='text/vbscript'>\r\n"
                + "function WinMsgBox(Byval strMsg)\r\n"
                + "dim strTitle\r\n"
                + "strTitle = \"合并报表\"\r\n"
                + "if Instr(strMsg,\"失败\")>0 then\r\n"
                + "MsgBox strMsg,vbExclamation,strTitle\r\n"
                + "elseif Instr(strMsg,\"不允许\")>0 then\r\n "
                + "MsgBox strMsg,vbCritical,strTitle\r\n"
                + "elseif Instr(strMsg,\"不能\")>0 then\r\n "
                + "MsgBox strMsg,vbCritical,strTitle\r\n"
                + "elseif Instr(strMsg,\"未成功\")>0 then\r\n "
                + "MsgBox strMsg,vbExclamation,strTitle\r\n"
                + "elseif Instr(strMsg,\"没有成功\")>0 then\r\n "
                + "MsgBox strMsg,vbExclamation,strTitle\r\n"
                + "elseif Instr(strMsg,\"未通过\")>0 then\r\n"
                + "MsgBox strMsg,vbExclamation,strTitle\r\n"
                + "elseif Instr(strMsg,\"没有通过\")>0 then\r\n "
                + "MsgBox strMsg,vbExclamation,strTitle\r\n"
                + "elseif Instr(strMsg,\"错误\")>0 then\r\n "
                + "MsgBox strMsg,vbExclamation,strTitle\r\n"
                + "elseif Instr(strMsg,\"通过\")>0 then\r\n "
                + "MsgBox strMsg,vbInformation,strTitle\r\n"
                + "elseif Instr(strMsg,\"成功\")>0 then\r\n "
                + "MsgBox strMsg,vbInformation,strTitle\r\n"
                + "else\r\n "
                + "MsgBox strMsg,vbExclamation,strTitle\r\n"
                + "end if\r\n"
                + "end function\r\n"
                + "function WinConfirmBox(Byval strMsg)\r\n"
                + "dim strTitle\r\n"
                + "dim intReturn\r\n"
                + "strTitle = \"合并报表\"\r\n "
                + "if Instr(strMsg,\"删除\")>0 then\r\n "
                + "intReturn = MsgBox(strMsg,vbOkCancel+vbQuestion+DefaultButton2,strTitle)\r\n "
                + "else\r\n"
                + "intReturn = MsgBox(strMsg,vbOkCancel+vbQuestion,strTitle)\r\n"
                + "end if\r\n"
                + "WinConfirmBox = (intReturn=1)\r\n"
                + "end function\r\n"
                + "</script>\r\n";

            return strBoxScript;
        }

        /// <summary>
        /// 得到显示操作信息的脚本
        /// </summary>
        /// <param name="strMessage"></param>
        /// <returns></returns>
        public static string getStatusMessageScript(string strMessage)
        {
            // On the client, if the status already holds the bracketed marker that getStatusScript
            // appends, the text through that 6-character marker is kept and the message is
            // appended. Otherwise the message replaces the whole status text.
            strMessage = "操作信息：" + strMessage;
            return "<script language='javascript'>var s;s=window.status;if(s.indexOf('【示例公司】')>=0){s=s.substring(0,s.indexOf('【示例公司】')+6);s=s.concat('"
                + strMessage + "');window.status=s;}else{window.status='" + strMessage + "';}</script>";
        }

        /// <summary>
        /// 输出获得信息的脚本
        /// 输出Alert消息
        /// </summary>
        public static string GetAlertScript(string strName)
        {
            // strName is a resource key, not the message. A missing key makes GetString return
            // null, which concatenates as an empty message.
            System.Resources.ResourceManager rm = Resources.SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

            return getMsgBoxScript()
                + "<script language='javascript'>WinMsgBox(\"" + rm.GetString(strName)
                + "\");</script>";
        }

        /// <summary>
        /// 得到一段JavaScript代码，调用Alter对话框，然后关闭窗口
        /// </summary>
        /// <returns></returns>
        public static string WindowAlertAndClose(string strName)
        {
            // The text is placed verbatim inside a double-quoted script literal, so it must not
            // contain a double quote or a line break. window.close runs only after the modal box
            // is dismissed.
            return getMsgBoxScript()
                + "<script language='javascript'>WinMsgBox(\"" + strName
                + "\");window.close();</script>";
        }

        /// <summary>
        ///得到一段JavaScript代码，调用Alter对话框
        /// </summary>
        /// <returns></returns>
        public static string WinMsgBox(string strName)
        {
            return getMsgBoxScript()
                + "<script language='javascript'>WinMsgBox(\"" + strName
                + "\");</script>";
        }

        /// <summary>
        /// 得到一段JavaScript代码，调用Alter对话框。然后将页面转到指定位置
        /// </summary>
        /// <returns></returns>
        public static string WinAlterAndGoTo(string strName, string strLocation)
        {
            // strLocation goes inside a single-quoted literal, and navigation starts only after
            // the box is closed.
            return getMsgBoxScript()
                + "<script language='javascript'>WinMsgBox(\"" + strName
                + "\");window.location='" + strLocation + "';</script>";
        }

        /// <summary>
        /// 得到一段JavaScript代码，调用Alter对话框，然后回到上一个窗口
        /// </summary>
        /// <returns></returns>
        public static string WinAlterAndBack(string strName)
        {
            // After the message is dismissed, history.back returns to the previous entry in the
            // browser history.
            return getMsgBoxScript()
                + "<script language='javascript'>WinMsgBox(\"" + strName
                + "\");window.history.back(-1);</script>";
        }

        /// <summary>
        /// 返回执行的结果 并且刷新当前面页
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static string AlertAndRefresh(string strName)
        {
            // Navigating to window.location reloads the current address once the box is closed.
            return getMsgBoxScript()
                + "<script language='javascript'>WinMsgBox(\"" + strName
                + "\");window.navigate(window.location);</script>";
        }

        /// <summary>
        /// 根据资源中的消息返回执行的结果 并且刷新当前面页
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static string AlertByResAndRefresh(string strName)
        {
            // Combines GetAlertScript's resource lookup with AlertAndRefresh's reload.
            System.Resources.ResourceManager rm = Resources.SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

            return getMsgBoxScript()
                + "<script language='javascript'>WinMsgBox(\"" + rm.GetString(strName)
                + "\");window.navigate(window.location);</script>";
        }
        #endregion
        #endregion

        #region 明细续体相关
        /// <summary>
        /// 得到Tree根节点的图片路径
        /// </summary>
        /// <param name="code">R:根目录图片 S:父目录图片 E:Entity(脚本)图片 A:列表叶子图片</param>
        /// <param name="selected">true:被选择 false未被选择</param>
        /// <returns></returns>
        public static string GetImagePath(string code, bool selected)
        {
            // Example: code S with selected true yields ApplicationPath, then the
            // FirmSort.Image.Sort resource, then "_Selected.bmp". An unrecognized code adds
            // nothing and gives ApplicationPath plus ".bmp", so the resource values must hold
            // paths without the extension.
            string strImagePath = Application.ApplicationPath;
            // 应用资源
            System.Resources.ResourceManager rm = Resources.SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

            switch (code)
            {
                case "R":
                    strImagePath += rm.GetString("FirmSort.Image.Root");
                    break;
                case "S":
                    strImagePath += rm.GetString("FirmSort.Image.Sort");
                    break;
                case "E":
                    strImagePath += rm.GetString("FirmSort.Image.Entity");
                    break;
                case "A":
                    strImagePath += rm.GetString("FirmSort.Image.List");
                    break;
            }
            if (selected)
            {
                strImagePath += "_Selected.bmp";
            }
            else
            {
                strImagePath += ".bmp";
            }
            return strImagePath;
        }

        /// <summary>
        /// 得到新的sql表达式 - 用在指标公式剪贴或替换式。
        /// 原来的形式:fieldname/field1 =>
        /// 修改后的形式:isnull(fieldname/field1,0)
        /// </summary>
        /// <param name="IndexArry"></param>
        /// <returns></returns>
        public static string[] GetIndexSqlExpression(string[] IndexArry)
        {
            // Every element is mapped through GetAliasSqlExpression in place, keeping its
            // position. A null array or a null element throws.
            int arrylength = IndexArry.Length;
            string[] SqlExpressionArry = new string[arrylength];
            for (int i = 0; i < arrylength; i++)
            {
                SqlExpressionArry[i] = GetAliasSqlExpression(IndexArry[i]);
            }
            return SqlExpressionArry;
        }

        /// <summary>
        /// 得到新的sql表达式－ 考虑发布服务 或者调用此接口为一个字段赋空时的情况
        /// 原来的形式:fieldname/field1 =>
        /// 修改后的形式:isnull(fieldname/field1,0)
        /// 形式 fieldname/field1 表示除数可能为0的情况，转换成SQL后为端语句。
        /// </summary>
        /// <param name="alias"></param>
        /// <returns></returns>
        public static string GetAliasSqlExpression(string alias)
        {
            int iArryIndex = 0;
            string strIndex = "";
            // Splits the text on + and - and rewrites each operand separately, copying each
            // operator between the results. A sign at position 0 is not a split point, so such
            // text falls to the else branch. Example: "N1/N2+A3" splits at 5 into N1/N2 and A3,
            // giving the guarded division for N1/N2, then +, then A3 unchanged.
            int j = alias.IndexOfAny(new char[] { '+', '-' });
            if (j > 0)
            {
                while (j > 0)
                {
                    string strSub = alias.Substring(iArryIndex, j - iArryIndex);
                    strIndex = strIndex + GetIndexSqlExpressionSub(strSub) + alias[j];
                    iArryIndex = j + 1;
                    j = alias.IndexOfAny(new char[] { '+', '-' }, iArryIndex);
                }
                strIndex = strIndex + GetIndexSqlExpressionSub(alias.Substring(iArryIndex));
            }
            else
            {
                // Without + or -, only text containing '/' is rewritten. A bare operand such as N1
                // is returned unchanged here, even though GetIndexSqlExpressionSub would wrap it
                // in IsNull.
                if (alias.IndexOf('/') >= 0)
                {
                    strIndex = GetIndexSqlExpressionSub(alias);
                }
                else
                {
                    strIndex = alias;
                }
            }
            return strIndex;
        }

        /// <summary>
        /// Rewrites one operand based on whether it has a '/' after its first character and an
        /// uppercase N anywhere. A division containing N becomes a CASE that yields 0 when the
        /// divisor is null or zero, wrapped in IsNull. A plain operand with N becomes IsNull(x,0),
        /// and anything without N is returned unchanged. Only the first '/' splits, so N1/N2/N3
        /// uses N2/N3 as the divisor.
        /// </summary>
        private static string GetIndexSqlExpressionSub(string strSub)
        {
            int index = strSub.IndexOf('/');
            if (index > 0)
            {
                if (strSub.IndexOf('N') >= 0)
                {
                    string strA = strSub.Substring(0, index);
                    string strB = strSub.Substring(index + 1);
                    return "IsNull(case  when " + strB + " is null then 0 when " + strB + "= 0  then 0 else " + strA + "/" + strB + " END,0) ";
                }
                else
                {
                    return strSub;
                }
            }
            else
            {
                if (strSub.IndexOf('N') >= 0)
                {
                    return ("IsNull(" + strSub + ",0)");
                }
                else
                {
                    return strSub;
                }
            }
        }

        /// <summary>
        /// 根据数组得到键值 (用于汇总结果中检查相同行是否存在)
        /// 主要 针对树形节点的维度和结果子段中组成的关键字。
        /// </summary>
        /// <param name="array1">第一个数组</param>
        /// <param name="array2">第二个数组</param>
        /// <returns></returns>
        public static string GetKeyByDuArray(Array array1, Array array2)
        {
            // Joins the string form of every element of array1 and then array2, each followed by a
            // comma: [a,b] and [1] give "a,b,1,". A null element in array1 throws at ToString,
            // while a null in array2 adds an empty entry.
            string str = "";
            for (int i = 0; i < array1.Length; i++)
            {
                str = str + array1.GetValue(i).ToString() + ",";
            }
            for (int i = 0; i < array2.Length; i++)
            {
                str = str + array2.GetValue(i) + ",";
            }
            return str;
        }

        /// <summary>
        /// 将 eccsql中的数据库连接字符串特点转换 考虑 ODBC 即ADO.NET2.0 兼容格式。
        /// </summary>
        /// <param name="OLEDBConnStr"></param>
        /// <returns></returns>
        public static string GetConnStrByOLEDBConnStr(string OLEDBConnStr)
        {
            // Key names are searched in an upper-cased copy so their case does not matter. Values
            // are cut from the original string so they keep their case.
            string strConnStr = OLEDBConnStr.ToUpper();
            int iBegin;
            int iEnd;
            string strServer;
            string strUserID;
            string strPassword;
            string strDatabase;

            // Each search starts at index 1 and skips past the key text. The source, user id and
            // password values end at the next ';', so each must be followed by one. SOURCE= also
            // matches inside Data Source=.
            iBegin = strConnStr.IndexOf("SOURCE=", 1) + 7;
            iEnd = strConnStr.IndexOf(";", iBegin);
            strServer = OLEDBConnStr.Substring(iBegin, iEnd - iBegin);

            iBegin = strConnStr.IndexOf("USER ID=", 1) + 8;
            iEnd = strConnStr.IndexOf(";", iBegin);
            strUserID = OLEDBConnStr.Substring(iBegin, iEnd - iBegin);

            iBegin = strConnStr.IndexOf("PASSWORD=", 1) + 9;
            iEnd = strConnStr.IndexOf(";", iBegin);
            strPassword = OLEDBConnStr.Substring(iBegin, iEnd - iBegin);

            // The catalog value runs to the end of the string, so Initial Catalog must be the last
            // entry. A trailing ';' would stay in the database name.
            iBegin = strConnStr.IndexOf("CATALOG=", 1) + 8;
            iEnd = strConnStr.Length;
            strDatabase = OLEDBConnStr.Substring(iBegin, iEnd - iBegin);

            // Example: Provider=P;Data Source=srv;User ID=u;Password=pw;Initial Catalog=db becomes
            // server=srv; User ID=u; Password=pw; database=db;Connection Reset=FALSE.
            strConnStr = "server=" + strServer;
            strConnStr += "; User ID=" + strUserID;
            strConnStr += "; Password=" + strPassword;
            strConnStr += "; database=" + strDatabase + ";Connection Reset=FALSE";

            return strConnStr;
        }

        /// <summary>
        /// 取得指标的公式类型（数学公式，DataSet公式，SQL语句）
        /// </summary>
        /// <returns></returns>
        public static string GetFuncType(string func)
        {
            // Matching ignores case and spaces. Example: "X = S(abc)" becomes "x=s(abc)", which
            // has s(, an =s after the start and a final ), so S is returned. "abs(a)" has s( but
            // no =s and gives Q, and text without s( gives D.
            func = func.ToLower();
            func = func.Replace(" ", "");

            if (func.IndexOf("s(") >= 0)
            {
                if (func.IndexOf("=s") > 0 && func.IndexOf(")") == func.Length - 1)
                {
                    return "S";
                }
                else
                {
                    return "Q";
                }
            }
            else
            {
                return "D";
            }

        }

        /// <summary>
        /// null值的表达和序列化
        /// </summary>
        [Serializable]
        private struct SerializeNull { }

        /// <summary>
        /// 序列化对象到字符串
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static string SerializeToString(object o)
        {
            // A null argument is replaced by the empty SerializeNull marker, so it can be
            // serialized and then turned back into null by DeserializeFromString.
            if (o == null)
            {
                o = new SerializeNull();
            }

            MemoryStream ms = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(ms, o);//序列化至内存流
            // MemoryStream.ToArray still returns the written bytes after Close, so closing first
            // is allowed.
            ms.Close();
            // The object graph must be marked serializable, or Serialize throws. Base64 lets the
            // binary payload travel as text.
            return Convert.ToBase64String(ms.ToArray());
        }

        /// <summary>
        /// 从字符串反序列化对象
        /// </summary>
        /// <param name="base64String"></param>
        /// <returns></returns>
        public static object DeserializeFromString(string base64String)
        {
            // Invalid Base64 throws FormatException here. An empty string decodes to zero bytes
            // and is rejected with ArgumentNullException below.
            byte[] buf = Convert.FromBase64String(base64String);
            if (null == buf || buf.Length == 0)
            {
                throw new System.ArgumentNullException("Buffer");
            }
            MemoryStream ms = new MemoryStream(buf);
            BinaryFormatter bf = new BinaryFormatter();
            object o = bf.Deserialize(ms);
            ms.Close();

            // The marker written for null is turned back into null, which completes the round
            // trip.
            if (o is SerializeNull)
            {
                o = null;
            }
            return o;
        }

        /// <summary>
        /// 将DataSet转成xml ,
        /// 示例转化后的形式 <NewDataSet><SampleValue Alias="ZERO_SOPER" Value="CS"/></NewDataSet>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static string DataSetToAttrXml(DataSet ds)
        {
            // Only the first row of each table is read. Each non-empty value becomes one
            // SampleValue element with Alias set to the column name, so DBNull and empty strings
            // are skipped. All tables share one root, so a column name found in two tables appears
            // twice. A null or empty DataSet yields only the empty NewDataSet root.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<NewDataSet></NewDataSet>");
            XmlElement root = doc.DocumentElement;
            if (ds != null)
            {
                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    DataTable Table = ds.Tables[i];
                    if (Table.Rows.Count > 0)
                    {
                        DataRow row = Table.Rows[0];
                        for (int j = 0; j < Table.Columns.Count; j++)
                        {
                            string strName = Table.Columns[j].ColumnName;
                            string strValue = row[j].ToString();
                            if (strValue != null && strValue != "")
                            {
                                XmlElement item = doc.CreateElement("SampleValue");
                                item.SetAttribute("Alias", strName);
                                item.SetAttribute("Value", strValue);
                                root.AppendChild(item);
                            }
                        }
                    }
                }
            }
            return doc.InnerXml;
        }

        /// <summary>
        /// 获取文件中的所有字符串
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="encoding">文件的编码格式</param>
        /// <returns></returns>
        public static string GetFileString(string fileName, Encoding encoding)
        {
            // The whole file is read with one Read call into a buffer sized from the stream
            // length, and all bytes are then decoded with the given encoding, so any byte-order
            // mark is decoded along with the text.
            FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read);
            byte[] bytes = new byte[fs.Length];
            fs.Read(bytes, 0, (int)fs.Length);
            string s = encoding.GetString(bytes);
            fs.Close();
            return s;
        }
        #endregion
    }

    //调试辅助类，不包含在Release里面 
    public class MyDebug
    {
        /// <summary>
        /// Every method of this class carries Conditional("DEBUG"), so calls take effect only where
        /// the calling code defines DEBUG. CreateText truncates the file, so each call leaves only
        /// its own text.
        /// </summary>
        [Conditional("DEBUG")]
        public static void WriteFile(string text)
        {
            FileInfo myFile = new FileInfo(@"c:\SydafenDebug.txt");
            StreamWriter myStreamWriter = myFile.CreateText();

            myStreamWriter.WriteLine(text);   //向文件中写入。

            myStreamWriter.Close();           //关闭流。

            myFile.Refresh();
        }

        [Conditional("DEBUG")]
        public static void WriteFile(string text, string filePath)
        {
            FileInfo myFile = new FileInfo(filePath);
            StreamWriter myStreamWriter = myFile.CreateText();

            myStreamWriter.WriteLine(text);

            myStreamWriter.Close();

            myFile.Refresh();
        }

        /// <summary>
        /// AppendText creates the file if it is missing and adds the line at its end, so repeated
        /// calls accumulate.
        /// </summary>
        [Conditional("DEBUG")]
        public static void WriteFileAppend(string text)
        {
            FileInfo myFile = new FileInfo(@"c:\SydafenDebug.txt");
            StreamWriter myStreamWriter = myFile.AppendText();

            myStreamWriter.WriteLine(text);

            myStreamWriter.Close();

            myFile.Refresh();
        }

        [Conditional("DEBUG")]
        public static void WriteFileAppend(string text, string filePath)
        {
            FileInfo myFile = new FileInfo(filePath);
            StreamWriter myStreamWriter = myFile.AppendText();

            myStreamWriter.WriteLine(text);
            myStreamWriter.Close();

            myFile.Refresh();
        }

        /// <summary>
        /// The string is parsed before saving, so malformed XML throws from LoadXml and nothing is
        /// written. Save overwrites any existing file.
        /// </summary>
        [Conditional("DEBUG")]
        public static void WriteXmlFile(string strXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            doc.Save(@"C:\SydafenDebug.xml");
        }

        [Conditional("DEBUG")]
        public static void WriteXmlFile(string strXml, string filePath)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            doc.Save(filePath);
        }

        /// <summary>
        /// Throws a CommonException carrying the current stack trace when b is true.
        /// </summary>
        [Conditional("DEBUG")]
        public static void Assert(bool b)
        {
            if (b)
                throw new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException("调试断言失败\n" + new System.Diagnostics.StackTrace().ToString());
        }

        /// <summary>
        /// 序列化对象，供测试查看复杂对象的状态
        /// </summary>
        /// <param name="obj"></param>
        [Conditional("DEBUG")]
        public static void SerializerToXml(object obj)
        {
            // The serializer is built for the runtime type, so the object needs a public
            // parameterless constructor, and only its public members are written. A null obj
            // throws at GetType.
            TextWriter writer = new StreamWriter(@"c:\SydafenObject.xml");
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(obj.GetType());
            serializer.Serialize(writer, obj);
            writer.Close();

        }

    }
}
