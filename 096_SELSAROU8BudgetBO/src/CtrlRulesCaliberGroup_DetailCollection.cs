/*
 * Stores caliber-group detail entries in the inherited hashtable, keyed by a composite of the code
 * and three caliber codes. An ArrayList mirrors the hashtable and keeps insertion order for
 * enumeration and XML output. Add, Remove, Clear and the indexer setter update both stores so they
 * hold the same objects. ReadXml appends entries parsed from the child elements of any root, and
 * GetXml writes one element per entry in list order.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// CtrlRulesCaliberGroup_DetailCollection
    /// </summary>
    public class CtrlRulesCaliberGroup_DetailCollection : System.Collections.DictionaryBase,IXmlSerialization
    {
        /// <summary>
        /// Created on first use by Values; holds the same objects as Dictionary, in the order they
        /// were first added.
        /// </summary>
        private System.Collections.ArrayList mValues;
        /// <summary>
        /// CtrlRulesCaliberGroup_DetailCollection
        /// </summary>
        public CtrlRulesCaliberGroup_DetailCollection()
        {}
        /// <summary>
        /// 插入新的实例
        /// </summary>
        /// <param name="obj">实例</param>
        public void Add(CtrlRulesCaliberGroup_Detail obj)
        {
            string key;
            // Example: Code A with caliber codes X, Y and Z gives key A#X#Y#Z, so a second entry
            // with the same four values is a duplicate.
            key = obj.Code + "#" + obj.CaliberCode1 + "#" + obj.CaliberCode2 + "#" + obj.CaliberCode3;
            // Dictionary.Add throws on a duplicate key before the list is touched, so both stores
            // stay in step.
            Dictionary.Add(key, obj);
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
            // The entity is fetched before removal so the list drops that same object; a missing
            // key yields null and neither store changes.
            Values.Remove((CtrlRulesCaliberGroup_Detail)Dictionary[key]); Dictionary.Remove(key);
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
        public CtrlRulesCaliberGroup_Detail this[string key]
        {
            get { return (CtrlRulesCaliberGroup_Detail)Dictionary[key]; }
            set
            {
                // The old entry's list position is captured before the hashtable is overwritten,
                // so a replacement keeps its place and a new key is appended; the key is used as
                // given, not rebuilt from the entity.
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
            // Hides the inherited enumerator: foreach on this type yields entities in insertion
            // order instead of DictionaryEntry pairs, while a DictionaryBase or IEnumerable
            // reference still reaches the inherited one.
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
            CtrlRulesCaliberGroup_Detail entity;
            // Existing entries are kept and parsed ones are added, so a code combination already
            // present makes Add throw partway through.
            foreach (XmlNode xmlnode in root.ChildNodes)
            {
                entity = new CtrlRulesCaliberGroup_Detail();
                entity.Code = System.Convert.ToString(xmlnode.SelectSingleNode("Code").InnerText);
                entity.CaliberCode1 = System.Convert.ToString(xmlnode.SelectSingleNode("CaliberCode1").InnerText);
                entity.CaliberCode2 = System.Convert.ToString(xmlnode.SelectSingleNode("CaliberCode2").InnerText);
                entity.CaliberCode3 = System.Convert.ToString(xmlnode.SelectSingleNode("CaliberCode3").InnerText);
                // Only the code and the three caliber codes are read; the CaliberName elements
                // that GetXml writes are not restored, and Stamp is set to empty.
                entity.Stamp = "";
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
            doc.LoadXml("<CtrlRulesCaliberGroup_Details></CtrlRulesCaliberGroup_Details>");
            XmlElement root = doc.DocumentElement;

            XmlElement node;
            XmlNode attr;
            foreach (CtrlRulesCaliberGroup_Detail entity in this.Values)
            {
                node = doc.CreateElement("CtrlRulesCaliberGroup_Detail");

                // ToString is called on each field, so every written property must be non-null;
                // Stamp is not written.
                attr = doc.CreateElement("Code");
                attr.InnerText = entity.Code.ToString();
                node.AppendChild(attr);
                attr = null;
                attr = doc.CreateElement("CaliberCode1");
                attr.InnerText = entity.CaliberCode1.ToString();
                node.AppendChild(attr);
                attr = null;
                attr = doc.CreateElement("CaliberName1");
                attr.InnerText = entity.CaliberName1.ToString();
                node.AppendChild(attr);
                attr = null;
                attr = doc.CreateElement("CaliberCode2");
                attr.InnerText = entity.CaliberCode2.ToString();
                node.AppendChild(attr);
                attr = null;
                attr = doc.CreateElement("CaliberName2");
                attr.InnerText = entity.CaliberName2.ToString();
                node.AppendChild(attr);
                attr = null;
                attr = doc.CreateElement("CaliberCode3");
                attr.InnerText = entity.CaliberCode3.ToString();
                node.AppendChild(attr);
                attr = null;
                attr = doc.CreateElement("CaliberName3");
                attr.InnerText = entity.CaliberName3.ToString();
                node.AppendChild(attr);
                attr = null;

                root.AppendChild(node);
            }
            return doc.InnerXml;
        }
    }
}
