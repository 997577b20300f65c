/*
 * Holds everything needed to cache a compiled query and round-trips it through an XML string. The
 * cached data covers the result table name, query name, query type, SQL script, row-level auth
 * items, an auth-ID-to-alias map, function parameters, compiled columns and the original ER where
 * text. Serialize writes fixed child elements under a SQLCacheItem root. It escapes text values
 * with XmlEncodingUtil.Encode and hands the script, auth items and parameters to their own
 * Serialize methods. Deserialize walks the root's child elements by name and rebuilds the same
 * fields. The constructor replaces null collection arguments with empty ones, so both methods can
 * iterate the collections without null checks.
 */
using System;
using System.Text;
using System.Xml;
using System.Collections;
using System.Collections.Generic;


using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.Services.BizDAE.CacheServices
{
    /// <summary>
    /// The collection properties have getters only. Callers fill those collections in place, and
    /// Deserialize clears and refills the same instances rather than replacing them.
    /// </summary>
    public class SQLCacheItem
    {
        #region 私有成员
        /// <summary>
        /// Serialize casts every element to Parameter. Any other element type makes it throw
        /// InvalidCastException.
        /// </summary>
        private ArrayList _functionParams;
        private QueryTypeEnum _queryType;
        private string _resultTableName;
        private string _queryName;
        private SQLScript _script;
        private List<RowAuthInfo> _rowAuthInfos;
        private Dictionary<string, string> _authID2PropertyAlias;
        #endregion

        #region 公共属性
        /// <summary>
        /// 函数参数
        /// </summary>
        public ArrayList FunctionParams
        {
            get { return _functionParams; }
        }
        /// <summary>
        /// 查询数据的类型
        /// </summary>
        public QueryTypeEnum QueryType
        {
            get { return _queryType; }
            set { _queryType = value; }
        }
        /// <summary>
        /// 生成的内存表的名字
        /// </summary>
        public string ResultTableName
        {
            get { return _resultTableName; }
            set { _resultTableName = value; }
        }
        /// <summary>
        /// 查询方案的名字
        /// </summary>
        public string QueryName
        {
            get { return _queryName; }
            set { _queryName = value; }
        }
        /// <summary>
        /// 查询方案的脚本
        /// </summary>
        public SQLScript Script
        {
            get { return _script; }
            set { _script = value; }
        }
        /// <summary>
        /// 行级权的认权项
        /// </summary>
        public List<RowAuthInfo> RowAuthInfos
        {
            get { return _rowAuthInfos; }
        }
        /// <summary>
        /// 属性的别名到认权ID之间的转换
        /// </summary>
        public Dictionary<string, string> AuthID2PropertyAlias
        {
            get { return _authID2PropertyAlias; }
        }
        /// <summary>
        /// 编译的列
        /// </summary>
        private Hashtable _compiledColumns;

        public Hashtable CompiledColumns
        {
            get { return _compiledColumns; }
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public SQLCacheItem()
            : this(null, QueryTypeEnum.ER)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="script">SQL脚本。</param>
        public SQLCacheItem(SQLScript script)
            : this(script, QueryTypeEnum.ER)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="script">SQL脚本。</param>
        /// <param name="queryType">数据查询类型。</param>
        public SQLCacheItem(SQLScript script, QueryTypeEnum queryType)
            : this("", script, queryType, null, null, null, null)
        {
        }

        /// <summary>
        /// Defaults to "" rather than null, so Serialize writes an empty value attribute when the
        /// condition was never set.
        /// </summary>
        string _EROriginalWhere = "";

        /// <summary>
        /// 获取或设置 ER原始复合条件
        /// </summary>
        public string EROriginalWhere
        {
            get { return _EROriginalWhere; }
            set { _EROriginalWhere = value; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="resultTableName">内存表的名字。</param>
        /// <param name="script">SQL脚本。</param>
        /// <param name="queryType">查询类型。</param>
        /// <param name="auths">行级权的认权项。</param>
        /// <param name="alias">属性的别名到认权ID的转换信息。</param>
        /// <param name="functionParams">自定义函数的参数列表。</param>
        public SQLCacheItem(string resultTableName, SQLScript script, QueryTypeEnum queryType, List<RowAuthInfo> auths, Dictionary<string, string> alias, ArrayList functionParams, Hashtable compilerColumns)
        {
            ResultTableName = resultTableName;
            Script = script;
            QueryType = queryType;
            // Null arguments become new empty collections. Non-null ones are kept by reference, so
            // later changes made through the properties also show up in the caller's objects.
            _rowAuthInfos = (auths == null ? new List<RowAuthInfo>() : auths);
            _authID2PropertyAlias = (alias == null ? new Dictionary<string, string>() : alias);
            _functionParams = (functionParams == null ? new ArrayList() : functionParams);
            _compiledColumns = (compilerColumns == null ? new Hashtable() : compilerColumns);

        }

        #region IXmlSerializable 成员

        /// <summary>
        /// 序列化
        /// </summary>
        /// <returns>序列化后的XML文档串。</returns>
        public string Serialize()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<SQLCacheItem>");
            // Encode returns null or whitespace-only text unchanged. AppendFormat renders a null
            // as empty, so an unset name produces name=''.
            sb.AppendFormat("<ResultTable name='{0}'/>", XmlEncodingUtil.Encode(ResultTableName));
            sb.AppendFormat("<QueryName value='{0}'/>", XmlEncodingUtil.Encode(QueryName));
            // The enum is written by member name, for example ER. Deserialize reads that name back
            // with Enum.Parse.
            sb.AppendFormat("<QueryType value='{0}'/>", QueryType.ToString());
            // Script must be non-null at this point. After the parameterless constructor it stays
            // null until assigned, and this call would then throw NullReferenceException.
            sb.Append(Script.Serialize());

            sb.Append("<CompiledColumns>");
            // Hashtable enumeration order is not defined, so the order of the item elements is not
            // fixed. Each value must be non-null, because ToString is called on it.
            foreach (object key in _compiledColumns.Keys)
            {
                sb.AppendFormat("<item key=\"{0}\" value=\"{1}\"/>", XmlEncodingUtil.Encode(key.ToString()), XmlEncodingUtil.Encode(_compiledColumns[key].ToString()));
            }
            sb.Append("</CompiledColumns>");

            // Written with double quotes, unlike the single-quoted attributes above it.
            // Deserialize reads the value attribute either way.
            sb.AppendFormat("<ERWhere value=\"{0}\"/>", XmlEncodingUtil.Encode(EROriginalWhere));

            sb.Append("<RowAuthInfos>");
            foreach (RowAuthInfo authInfo in RowAuthInfos)
            {
                sb.Append(authInfo.Serialize());
            }
            sb.Append("</RowAuthInfos>");

            sb.Append("<AuthID2PropertyAlias>");
            foreach (string key in AuthID2PropertyAlias.Keys)
            {
                sb.AppendFormat("<Item authID='{0}' propertyAlias='{1}'/>", XmlEncodingUtil.Encode(key), XmlEncodingUtil.Encode(AuthID2PropertyAlias[key]));
            }
            sb.Append("</AuthID2PropertyAlias>");

            // When the list is empty, the FunctionParams element is left out entirely. Deserialize
            // then finds no such child and adds nothing.
            if (this.FunctionParams.Count > 0)
            {
                sb.Append("<FunctionParams>");
                foreach (Parameter param in this.FunctionParams)
                {
                    sb.Append(param.Serialize());
                }
                sb.Append("</FunctionParams>");
            }
            sb.Append("</SQLCacheItem>");
            return sb.ToString();
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="xml">序列化后的XML文档串。</param>
        public void Deserialize(string xml)
        {
            XmlDocument doc = new XmlDocument();
            // A null XmlResolver keeps LoadXml from resolving external resources referenced by the
            // document.
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            // A fresh SQLScript replaces the current one before parsing. If the XML has no
            // SQLScript element, the result is an empty script, not the previous one.
            Script = new SQLScript();
            // These three collections are emptied first, so afterwards their contents come only
            // from this XML.
            RowAuthInfos.Clear();
            AuthID2PropertyAlias.Clear();
            _compiledColumns.Clear();
            // Only direct children of the root are examined, and they are matched by element name.
            // Unrecognized names are ignored, and a repeated element overwrites the value set by
            // an earlier one.
            foreach (XmlNode subnode in doc.DocumentElement.ChildNodes)
            {
                // Skips comments and other non-element nodes, which have no attributes to read.
                if (subnode is XmlElement)
                {
                    if (subnode.Name == "ResultTable")
                    {
                        // Throws NullReferenceException if the name attribute is missing.
                        // Attribute values come back already unescaped by the parser, so no Decode
                        // step is needed.
                        ResultTableName = subnode.Attributes["name"].Value;
                    }
                    if (subnode.Name == "QueryName")
                    {
                        QueryName = subnode.Attributes["value"].Value;
                    }
                    else if (subnode.Name == "SQLScript")
                    {
                        Script.Deserialize(subnode);
                    }
                    else if (subnode.Name == "CompiledColumns")
                    {
                        XmlNodeList children = subnode.ChildNodes;
                        foreach (XmlNode child in children)
                        {
                            // A key that appears twice keeps its last value. Each child must carry
                            // both a key attribute and a value attribute.
                            _compiledColumns[child.Attributes["key"].InnerText] = child.Attributes["value"].InnerText;
                        }
                    }
                    else if (subnode.Name == "ERWhere")
                    {
                        EROriginalWhere = subnode.Attributes["value"].Value;
                    }
                    else if (subnode.Name == "QueryType")
                    {
                        // Enum.Parse is case-sensitive here. It throws ArgumentException for text
                        // that is not a QueryTypeEnum member name.
                        QueryType = (QueryTypeEnum)Enum.Parse(typeof(QueryTypeEnum), subnode.Attributes["value"].Value);
                    }
                    else if (subnode.Name == "RowAuthInfos")
                    {
                        // Each child node is handed to a new RowAuthInfo's Deserialize and
                        // appended in document order.
                        foreach (XmlNode authInfoSubnode in subnode.ChildNodes)
                        {
                            RowAuthInfo authInit = new RowAuthInfo();
                            authInit.Deserialize(authInfoSubnode);
                            RowAuthInfos.Add(authInit);
                        }
                    }
                    else if (subnode.Name == "AuthID2PropertyAlias")
                    {
                        foreach (XmlNode aliasSubnode in subnode.ChildNodes)
                        {
                            // A duplicate authID keeps the alias from its last occurrence.
                            AuthID2PropertyAlias[aliasSubnode.Attributes["authID"].Value] = aliasSubnode.Attributes["propertyAlias"].Value;
                        }
                    }
                    else if (subnode.Name == "FunctionParams")
                    {
                        foreach (XmlNode paramSubnode in subnode.ChildNodes)
                        {
                            Parameter param = new Parameter();
                            param.Deserialize(paramSubnode);
                            // Parsed parameters are appended to the existing FunctionParams list
                            // in document order.
                            this.FunctionParams.Add(param);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
