/*
 * Stores synchronization expressions in the inherited hashtable, keyed by each entity's Key, with
 * an ArrayList mirror that keeps insertion order. Add, Remove, Clear and the indexer setter keep
 * both stores holding the same objects. ReadXml appends entities parsed from child elements, and
 * GetXml writes one element per entity in list order.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// SynExprCollection
    /// </summary>
    public class SynExprCollection : System.Collections.DictionaryBase,IXmlSerialization
    {
        /// <summary>
        /// Created on first use by Values; holds the same objects as the hashtable, in insertion
        /// order.
        /// </summary>
        private System.Collections.ArrayList mValues;
        /// <summary>
        /// SynExprCollection
        /// </summary>
        public SynExprCollection()
        {}
        /// <summary>
        /// 插入新的实例
        /// </summary>
        /// <param name="obj">实例</param>
        public void Add(SynExpr obj)
        {
            // The key is whatever the entity's Key property returns; ReadXml never assigns Key,
            // only ID, SynCode, Col, Row and the other fields. A duplicate key throws before the
            // list is changed.
            Dictionary.Add(obj.Key, obj);
            Values.Add(obj);
        }
        /// <summary>
        /// 获取集合的值列表
        /// </summary>
        /// <value></value>
        public ArrayList Values
        {
            get
            {
                if (mValues == null)
                {
                    mValues = new ArrayList();
                }
                return mValues;
            }
        }
        /// <summary>
        /// 获取集合的键列表
        /// </summary>
        /// <value></value>
        public ICollection Keys
        {
            get { return Dictionary.Keys; }
        }
        /// <summary>
        /// 删除实例
        /// </summary>
        /// <param name="key"></param>
        public void Remove(string key)
        {
            // Fetching the entity first lets the list drop the same object; an unknown key changes
            // neither store.
            Values.Remove((SynExpr)Dictionary[key]); Dictionary.Remove(key);
        }
        /// <summary>
        /// 清除内容
        /// </summary>
        public void Clear()
        {
            Dictionary.Clear();
            Values.Clear();
        }
        /// <summary>
        /// 是否包含实例
        /// </summary>
        /// <param name="key"></param>
        public bool Contains(string key)
        {
            return (Dictionary.Contains(key));
        }
        /// <summary>
        /// 获取或设置实例值
        /// </summary>
        /// <value></value>
        public SynExpr this[string key]
        {
            get { return (SynExpr)Dictionary[key]; }
            set
            {
                // The position is recorded before the hashtable is overwritten, so a replacement
                // keeps its slot and a new key is appended.
                int i = Dictionary.Contains(key) ? Values.IndexOf(Dictionary[key]) : -1;
                Dictionary[key] = value;
                if (i >= 0) Values[i] = value; else Values.Add(value);
            }
        }
        /// <summary>
        /// 获取记录数
        /// </summary>
        /// <value></value>
        public int Count
        {
            get { return Dictionary.Count; }
        }
        /// <summary>
        /// 获取实例枚举接口
        /// </summary>
        public new IEnumerator GetEnumerator()
        {
            // foreach on this type yields SynExpr objects in insertion order; a DictionaryBase
            // reference still enumerates DictionaryEntry pairs.
            return this.Values.GetEnumerator();
        }
        /// <summary>
        /// 从XML中初始化
        /// </summary>
        /// <param name="strXml"></param>
        public void ReadXml(string strXml)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(strXml);
            XmlElement root = xmldoc.DocumentElement;
            SynExpr entity;
            // Entries are appended to existing ones; a missing child element throws after earlier
            // entries were already added.
            foreach (XmlNode xmlnode in root.ChildNodes)
            {
                entity = new SynExpr();
                entity.ID = System.Convert.ToString(xmlnode.SelectSingleNode("ID").InnerText);
                entity.SynCode = System.Convert.ToString(xmlnode.SelectSingleNode("SynCode").InnerText);
                // Col and Row must parse as Int32; empty or non-numeric text throws
                // FormatException partway through the loop.
                entity.Col = System.Convert.ToInt32(xmlnode.SelectSingleNode("Col").InnerText);
                entity.Row = System.Convert.ToInt32(xmlnode.SelectSingleNode("Row").InnerText);
                entity.Expr = System.Convert.ToString(xmlnode.SelectSingleNode("Expr").InnerText);
                entity.CalcResult = System.Convert.ToString(xmlnode.SelectSingleNode("CalcResult").InnerText);
                entity.Stamp = System.Convert.ToString(xmlnode.SelectSingleNode("Stamp").InnerText);
                this.Add(entity);
                entity = null;
            }
        }
        /// <summary>
        /// 得到XML
        /// </summary>
        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<SynExprs></SynExprs>");
            XmlElement root = doc.DocumentElement;

            XmlElement node;
            XmlNode attr;
            foreach (SynExpr entity in this.Values)
            {
                node = doc.CreateElement("SynExpr");

                // Key itself is not written; GetXml writes the same seven fields ReadXml reads,
                // and string fields must be non-null for ToString.
                attr = doc.CreateElement("ID");
                attr.InnerText = entity.ID.ToString();
                node.AppendChild(attr);
                attr = null;
                attr = doc.CreateElement("SynCode");
                attr.InnerText = entity.SynCode.ToString();
                node.AppendChild(attr);
                attr = null;
                attr = doc.CreateElement("Col");
                attr.InnerText = entity.Col.ToString();
                node.AppendChild(attr);
                attr = null;
                attr = doc.CreateElement("Row");
                attr.InnerText = entity.Row.ToString();
                node.AppendChild(attr);
                attr = null;
                attr = doc.CreateElement("Expr");
                attr.InnerText = entity.Expr.ToString();
                node.AppendChild(attr);
                attr = null;
                attr = doc.CreateElement("CalcResult");
                attr.InnerText = entity.CalcResult.ToString();
                node.AppendChild(attr);
                attr = null;
                attr = doc.CreateElement("Stamp");
                attr.InnerText = entity.Stamp.ToString();
                node.AppendChild(attr);
                attr = null;

                root.AppendChild(node);
            }
            return doc.InnerXml;
        }
    }
}
