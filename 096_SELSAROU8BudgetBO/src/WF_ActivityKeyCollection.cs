/*
 * Holds the workflow activity keys of one task in the inherited hashtable, keyed by PKID, with an
 * ArrayList mirror for order and positional access. The task ID fixed by the constructor is
 * combined with a short key as TaskID#key for ContainsKey and GetWF_ActivityKeyByKey. GetMustKeys
 * passes that task ID on when it builds a filtered collection. ReadXml appends parsed entries, and
 * GetXml writes them in list order.
 */
using System;
using System.Collections;
using System.Xml;


namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// WF_ActivityKeyCollection
    /// </summary>
    public class WF_ActivityKeyCollection : System.Collections.DictionaryBase,IXmlSerialization
    {
        /// <summary>
        /// Created on first use by Values; mirrors the hashtable's objects in insertion order and
        /// backs the int indexer.
        /// </summary>
        private System.Collections.ArrayList mValues;
        /// <summary>
        /// Assigned only in the constructor and exposed without a setter, so it stays fixed for the
        /// collection's lifetime.
        /// </summary>
        private string mTaskID;
        /// <summary>
        /// 任务编码
        /// </summary>
        public string TaskID
        {
            get { return mTaskID; }
        }

        /// <summary>
        /// 获取设置的必须的参照集合
        /// </summary>
        public WF_ActivityKeyCollection GetMustKeys()
        {
            // The result shares the same entity objects, not copies, filtered to IsMustKey in list
            // order, so edits to an entity show in both collections.
            WF_ActivityKeyCollection result = new WF_ActivityKeyCollection(this.TaskID);
            foreach (WF_ActivityKey obj in this.Values)
            {
                if (obj.IsMustKey)
                    result.Add(obj);
            }
            return result;
        } 
        /// <summary>
        /// WF_ActivityKeyCollection
        /// </summary>
        /// <param name="taskID">任务代码</param>
        public WF_ActivityKeyCollection(string taskID)
        {
            // The only constructor requires a task ID; a null one makes composite lookups begin
            // with "#".
            mTaskID = taskID;
        }
        /// <summary>
        /// 插入新的实例
        /// </summary>
        /// <param name="obj">实例</param>
        public void Add(WF_ActivityKey obj)
        {
            // Keyed on PKID; a duplicate throws before the list is touched.
            Dictionary.Add(obj.PKID, obj);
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
        /// <param name="PKID"></param>
        public void Remove(string PKID)
        {
            // Fetching first lets the list drop the same object; an unknown PKID leaves both
            // stores unchanged.
            Values.Remove((WF_ActivityKey)Dictionary[PKID]); Dictionary.Remove(PKID);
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
        /// <param name="PKID"></param>
        public bool Contains(string PKID)
        {
            return (Dictionary.Contains(PKID));
        }
        public bool ContainsKey(string key)
        {
            // Example: task T1 and key K look up T1#K, which is true only when some entry's PKID
            // is exactly that string.
            return Dictionary.Contains(this.TaskID + "#" + key);
        }
        /// <summary>
        /// 获取或设置实例值
        /// </summary>
        /// <value></value>
        public WF_ActivityKey this[string PKID]
        {
            get { return (WF_ActivityKey)Dictionary[PKID]; }
            set
            {
                // The position is captured before the hashtable is overwritten, so replacing keeps
                // order and a new PKID is appended.
                int i = Dictionary.Contains(PKID) ? Values.IndexOf(Dictionary[PKID]) : -1;
                Dictionary[PKID] = value;
                if (i >= 0) Values[i] = value; else Values.Add(value);
            }
        }
        /// <summary>
        /// 根据Key获取WF_ActivityKey
        /// </summary>
        public WF_ActivityKey GetWF_ActivityKeyByKey(string key)
        {
            // Uses the same TaskID#key form through the string indexer and returns null when no
            // entry matches.
            return this[this.TaskID + "#" + key];
        }

        public WF_ActivityKey this[int index]
        {
            // Position in insertion order; an index outside 0 to Count - 1 throws.
            get { return (WF_ActivityKey)this.Values[index]; }
           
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
            // foreach on this type yields WF_ActivityKey objects in insertion order instead of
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
            WF_ActivityKey entity;
            foreach (XmlNode xmlnode in root.ChildNodes)
            {
                entity = new WF_ActivityKey();
                // PKID is not read although GetXml writes it; Add keys each parsed entity on
                // whatever its PKID property returns after these assignments.
                entity.TaskID = System.Convert.ToString(xmlnode.SelectSingleNode("TaskID").InnerText);
                entity.Key = System.Convert.ToString(xmlnode.SelectSingleNode("Key").InnerText);
                entity.View = System.Convert.ToString(xmlnode.SelectSingleNode("View").InnerText);
                // ToBoolean accepts True or False in any case, matching what bool.ToString writes;
                // any other text throws FormatException.
                entity.IsMustKey = System.Convert.ToBoolean(xmlnode.SelectSingleNode("IsMustKey").InnerText);
                entity.IsDynamicCreate = System.Convert.ToBoolean(xmlnode.SelectSingleNode("IsDynamicCreate").InnerText);
                entity.Stamp = System.Convert.ToString(xmlnode.SelectSingleNode("Stamp").InnerText);
                // Index is parsed as Int16, so text outside -32768 to 32767 throws
                // OverflowException and non-numeric text throws FormatException.
                entity.Index = System.Convert.ToInt16(xmlnode.SelectSingleNode("Index").InnerText);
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
            doc.LoadXml("<WF_ActivityKeys></WF_ActivityKeys>");
            XmlElement root = doc.DocumentElement;

            XmlElement node;
            XmlNode attr;
            foreach (WF_ActivityKey entity in this.Values)
            {
                node = doc.CreateElement("WF_ActivityKey");

                // PKID comes first in each element; every string property must be non-null because
                // ToString is called on it.
                attr = doc.CreateElement("PKID");
                attr.InnerText = entity.PKID.ToString();
                node.AppendChild(attr);
                attr = null;
                attr = doc.CreateElement("TaskID");
                attr.InnerText = entity.TaskID.ToString();
                node.AppendChild(attr);
                attr = null;
                attr = doc.CreateElement("Key");
                attr.InnerText = entity.Key.ToString();
                node.AppendChild(attr);
                attr = null;
                attr = doc.CreateElement("View");
                attr.InnerText = entity.View.ToString();
                node.AppendChild(attr);
                attr = null;
                attr = doc.CreateElement("IsMustKey");
                attr.InnerText = entity.IsMustKey.ToString();
                node.AppendChild(attr);
                attr = null;
                attr = doc.CreateElement("IsDynamicCreate");
                attr.InnerText = entity.IsDynamicCreate.ToString();
                node.AppendChild(attr);
                attr = null;
                attr = doc.CreateElement("Stamp");
                attr.InnerText = entity.Stamp.ToString();
                node.AppendChild(attr);
                attr = null;
                attr = doc.CreateElement("Index");
                attr.InnerText = entity.Index.ToString();
                node.AppendChild(attr);
                attr = null;
                root.AppendChild(node);
            }
            return doc.InnerXml;
        }
    }
}
