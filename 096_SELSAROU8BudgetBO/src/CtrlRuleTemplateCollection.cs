/*
 * Keeps rule-template records addressed by the pair ItemGroupCode and TargetGroupCode. The two
 * codes are joined with "#" to form the hashtable key, and an ArrayList alongside fixes
 * enumeration and serialization order. Add, Remove, Clear and the pair indexer setter change both
 * stores together. ReadXml appends records from the children of a root element, and GetXml writes
 * Values back under a CtrlRuleTemplates root in the field layout ReadXml expects.
 */
using System;
using System.Collections;
using System.Xml;


namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// 控制规则模板源集合类，必须继承string类型Hashtable类型的两个强类型化基类CollectionBase，DictionaryBase
    /// </summary>
    public class CtrlRuleTemplateCollection : System.Collections.DictionaryBase, IXmlSerialization
    {
        /// <summary>
        /// Created lazily by Values; holds the same records as the dictionary, in insertion order.
        /// </summary>
        private System.Collections.ArrayList mValues;
        public CtrlRuleTemplateCollection()
        {
        }

        /// <summary>
        /// Adds item to collection
        /// </summary>
        /// <param name="obj">object to add</param>
        public void Add(CtrlRuleTemplate obj)
        {
            // ItemGroupCode "A01" and TargetGroupCode "T02" give the key "A01#T02". Remove,
            // Contains and the indexer rebuild the key the same way, so all of them must join with
            // "#". A repeated pair makes Hashtable.Add throw before Values changes.
            Dictionary.Add(obj.ItemGroupCode + "#" + obj.TargetGroupCode, obj);
            Values.Add(obj);
        }

        public ArrayList Values
        {
            get
            {
                if (mValues == null)
                    mValues = new ArrayList();

                return mValues;
            }
        }

        /// <summary>
        /// Accesses users collecton by key
        /// </summary>
        public System.Collections.ICollection Keys
        {
            get { return Dictionary.Keys; }
        }

        /// <summary>
        /// Removes item from collecton
        /// </summary>
        /// <param name="objectKey">key to remove</param>
        public void Remove(string itemgroupcode,string targetGroupCode)
        {
            // An unknown pair gives a null lookup, so neither store loses a record.
            this.Values.Remove((CtrlRuleTemplate)Dictionary[itemgroupcode + "#" + targetGroupCode]);
            this.Dictionary.Remove(itemgroupcode + "#" + targetGroupCode);
        }

        /// <summary>
        /// Clears all collection
        /// </summary>
        public void Clear()
        {
            this.Dictionary.Clear();
            this.Values.Clear();
        }

        /// <summary>
        /// Checks if collection contains item
        /// </summary>
        /// <param name="objectKey">key to check</param>
        /// <returns>contains or not</returns>
        public bool Contains(string itemgroupcode,string targetGroupCode)
        {
            return Dictionary.Contains(itemgroupcode + "#" + targetGroupCode);
        }

        /// <summary>
        /// Default property. Allows to access users collection
        /// by its name through this[key] instead of this["key"]
        /// </summary>
        public CtrlRuleTemplate this[string itemgroupcode, string targetGroupCode]
        {
            get { return (CtrlRuleTemplate)Dictionary[itemgroupcode + "#" + targetGroupCode]; }
            set
            {
                string key = itemgroupcode + "#" + targetGroupCode;
                // A replaced record keeps its old position in Values; a new pair is appended at
                // the end.
                int i = Dictionary.Contains(key) ? Values.IndexOf(Dictionary[key]) : -1;
                Dictionary[key] = value;
                if (i >= 0) Values[i] = value; else Values.Add(value);
            }
        }

        public CtrlRuleTemplate this[int index]
        {
            get { return (CtrlRuleTemplate)Values[index]; }
        }

        public int Count
        {
            get
            {
                return Dictionary.Count;
            }
        }

        public IEnumerator GetEnumerator()
        {
            // Yields CtrlRuleTemplate items in Values order when used by foreach.
            return Values.GetEnumerator();
        }

        /// <summary>
        /// 读取系列化XML信息
        /// </summary>
        /// <param name="strXml"></param>
        public void ReadXml(string strXml)
        {
            XmlDocument doc = new XmlDocument();

            doc.LoadXml(strXml);

            // Read root element
            XmlElement el = doc.DocumentElement;

            CtrlRuleTemplate obj;

            foreach (XmlNode node in el.ChildNodes)
            {
                obj = new CtrlRuleTemplate();

                // All four field elements are required; a missing one makes InnerText throw
                // NullReferenceException.
                obj.ItemGroupCode = Convert.ToString(node.SelectSingleNode("ItemGroupCode").InnerText);
                obj.TargetGroupCode = Convert.ToString(node.SelectSingleNode("TargetGroupCode").InnerText);
                // The template body is read as element text, so markup that GetXml escaped comes
                // back as the original string.
                obj.CtrlRuleTemplateXml = Convert.ToString(node.SelectSingleNode("CtrlRuleTemplateXml").InnerText);
                obj.Stamp = Convert.ToString(node.SelectSingleNode("Stamp").InnerText);

                Add(obj);
                obj = null;
            }
        }

        /// <summary>
        /// 返回系列化XML信息
        /// </summary>
        /// <returns></returns>
        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<CtrlRuleTemplates></CtrlRuleTemplates>");
            XmlElement def = doc.DocumentElement;

            XmlElement el;
            XmlNode node;

            foreach (CtrlRuleTemplate obj in Values)
            {
                el = doc.CreateElement("CtrlRuleTemplate");

                //不能为空的字段
                node = doc.CreateElement("ItemGroupCode");
                node.InnerText = obj.ItemGroupCode.ToString();
                el.AppendChild(node);
                node = null;

                //不能为空的字段
                node = doc.CreateElement("TargetGroupCode");
                node.InnerText = obj.TargetGroupCode.ToString();
                el.AppendChild(node);
                node = null;

                //字段可能为空
                node = doc.CreateElement("CtrlRuleTemplateXml");
                // Setting InnerText escapes markup, so a template holding XML is carried as text,
                // not as child elements. An empty string is written as an empty element, while a
                // null value throws at ToString.
                node.InnerText = obj.CtrlRuleTemplateXml.ToString();
                el.AppendChild(node);
                node = null;

                //不能为空的字段
                node = doc.CreateElement("Stamp");
                node.InnerText = obj.Stamp.ToString();
                el.AppendChild(node);
                node = null;

                def.AppendChild(el);
            }
            return doc.InnerXml;
        }
    }
}
