/*
 * Stores query-form caliber entries in the inherited hashtable, keyed by UID, with an ArrayList
 * mirror that keeps insertion order. Every mutator updates both stores together. Enumeration and
 * GetXml follow the list. ReadXml appends entries built from child elements, using the same five
 * elements GetXml writes, so output from GetXml read into an empty collection recreates the same
 * UIDs and values.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// QueryformcaliberCollection
    /// </summary>
    public class QueryformcaliberCollection : System.Collections.DictionaryBase,IXmlSerialization
    {
        /// <summary>
        /// Created on first use by Values; mirrors the hashtable's objects in insertion order.
        /// </summary>
        private System.Collections.ArrayList mValues;
        /// <summary>
        /// QueryformcaliberCollection
        /// </summary>
        public QueryformcaliberCollection()
        {}
        /// <summary>
        /// 插入新的实例
        /// </summary>
        /// <param name="obj">实例</param>
        public void Add(Queryformcaliber obj)
        {
            // A duplicate UID makes Dictionary.Add throw before the list is changed.
            Dictionary.Add(obj.UID, obj);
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
        /// <param name="uid"></param>
        public void Remove(string uid)
        {
            // The lookup happens first so the list removes the same object; an unknown UID leaves
            // both stores unchanged.
            Values.Remove((Queryformcaliber)Dictionary[uid]); Dictionary.Remove(uid);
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
        /// <param name="uid"></param>
        public bool Contains(string uid)
        {
            return (Dictionary.Contains(uid));
        }
        /// <summary>
        /// 获取或设置实例值
        /// </summary>
        /// <value></value>
        public Queryformcaliber this[string uid]
        {
            get { return (Queryformcaliber)Dictionary[uid]; }
            set
            {
                // The list position is taken before the hashtable entry is replaced, so replacing
                // keeps order and a new UID is appended.
                int i = Dictionary.Contains(uid) ? Values.IndexOf(Dictionary[uid]) : -1;
                Dictionary[uid] = value;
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
            // foreach on this type yields Queryformcaliber objects in insertion order rather than
            // DictionaryEntry pairs.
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
            Queryformcaliber entity;
            // Each child of the root needs UID, FormCode, CaliberType, CaliberCode and Stamp
            // elements, or InnerText on a null node throws after earlier children were already
            // added.
            foreach (XmlNode xmlnode in root.ChildNodes)
            {
                entity = new Queryformcaliber();
                entity.UID = System.Convert.ToString(xmlnode.SelectSingleNode("UID").InnerText);
                entity.FormCode = System.Convert.ToString(xmlnode.SelectSingleNode("FormCode").InnerText);
                entity.CaliberType = System.Convert.ToString(xmlnode.SelectSingleNode("CaliberType").InnerText);
                entity.CaliberCode = System.Convert.ToString(xmlnode.SelectSingleNode("CaliberCode").InnerText);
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
            doc.LoadXml("<Queryformcalibers></Queryformcalibers>");
            XmlElement root = doc.DocumentElement;

            XmlElement node;
            XmlNode attr;
            foreach (Queryformcaliber entity in this.Values)
            {
                node = doc.CreateElement("Queryformcaliber");

                // The five elements match those ReadXml reads; each property must be non-null
                // because ToString is called on it.
                attr = doc.CreateElement("UID");
                attr.InnerText = entity.UID.ToString();
                node.AppendChild(attr);
                attr = null;
                attr = doc.CreateElement("FormCode");
                attr.InnerText = entity.FormCode.ToString();
                node.AppendChild(attr);
                attr = null;
                attr = doc.CreateElement("CaliberType");
                attr.InnerText = entity.CaliberType.ToString();
                node.AppendChild(attr);
                attr = null;
                attr = doc.CreateElement("CaliberCode");
                attr.InnerText = entity.CaliberCode.ToString();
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
