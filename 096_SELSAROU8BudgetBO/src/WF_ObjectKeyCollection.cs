/*
 * Keeps the workflow object keys of one object in a DictionaryBase keyed by PKID, plus an
 * insertion-ordered list, and moves them to and from XML. The collection's own ObjID is set at
 * construction and only stored; it is not copied onto entries or written by GetXml. Lookups,
 * Contains and Count go through the dictionary, while the integer indexer, enumeration and GetXml
 * go through the list.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// 对象主键集合类
    /// </summary>
    public class WF_ObjectKeyCollection : DictionaryBase, IXmlSerialization
    {
        /// <summary>
        /// Insertion-ordered copy of the dictionary's values, created on first use by the Values
        /// getter; Add, Remove, Clear and the string indexer keep it matched to the dictionary.
        /// </summary>
        private ArrayList mValues;

        private string mObjID;
        /// <summary>
        /// 对象标识
        /// </summary>
        public string ObjID
        {
            get { return mObjID; }
            set { mObjID = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public WF_ObjectKeyCollection(string objID)
        {
            // There is no parameterless constructor, so each collection is tied to an object
            // identifier from the start.
            mObjID = objID;
        }

        /// <summary>
        /// 添加实例
        /// </summary>
        /// <param name="obj">实例</param>
        public void Add(WF_ObjectKey obj)
        {
            // A duplicate PKID makes the dictionary add throw before the list changes.
            this.Dictionary.Add(obj.PKID, obj);
            this.Values.Add(obj);
        }


        /// <summary>
        /// 获得值
        /// </summary>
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
        /// 返回Key集合
        /// </summary>
        public ICollection Keys
        {
            get
            {
                return Dictionary.Keys;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="PKID">PKID</param>
        public void Remove(string PKID)
        {
            // An unknown PKID gives a null lookup, and the dictionary removal does nothing.
            Values.Remove(((WF_ObjectKey)Dictionary[PKID]));
            Dictionary.Remove(PKID);
        }

        /// <summary>
        /// 清空
        /// </summary>
        public void Clear()
        {
            Dictionary.Clear();
            Values.Clear();
        }

        /// <summary>
        /// 根据Key判断
        /// </summary>
        /// <param name="PKID">PKID</param>
        /// <returns></returns>
        public bool Contains(string PKID)
        {
            return (Dictionary.Contains(PKID));
        }

        /// <summary>
        /// 读写
        /// </summary>
        public WF_ObjectKey this[string PKID]
        {
            get
            {
                return ((WF_ObjectKey)Dictionary[PKID]);
            }
            set
            {
                // An existing PKID keeps its list slot and gets the new object there; an unknown
                // PKID is appended at the end.
                int i = Dictionary.Contains(PKID) ? Values.IndexOf(Dictionary[PKID]) : -1;
                Dictionary[PKID] = value;
                if (i >= 0)
                {
                    Values[i] = value;
                }
                else
                {
                    Values.Add(value);
                }
            }
        }

        /// <summary>
        /// 通过下标索引获得集合中的项
        /// </summary>
        public WF_ObjectKey this[int index]
        {
            get
            {
                // Positions are zero-based and follow insertion order; an index outside 0 to
                // Count-1 throws ArgumentOutOfRangeException.
                return (WF_ObjectKey)Values[index];
            }
        }

        /// <summary>
        /// 获得总数
        /// </summary>
        public int Count
        {
            get { return Dictionary.Count; }
        }

        /// <summary>
        /// 枚举器
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            return Values.GetEnumerator();
        }

        /// <summary>
        /// 从Xml文档中转入
        /// </summary>
        /// <param name="strXml"></param>
        public void ReadXml(string strXml)
        {

            WF_ObjectKey wf_ObjectKey;
            XmlDocument oXmlDoc = new XmlDocument();
            // No resolver is set, so external resources named in the input are not fetched.
            oXmlDoc.XmlResolver = null;
            oXmlDoc.LoadXml(strXml);
            System.Xml.XmlElement oXmlElem = oXmlDoc.DocumentElement;
            foreach (XmlNode xmlnode in oXmlElem.ChildNodes)
            {
                wf_ObjectKey = new WF_ObjectKey();
                // Only ObjID, Key and Stamp are read, not PKID, so the key Add uses is whatever a
                // new WF_ObjectKey holds in PKID after these three are set. If an element is
                // missing, SelectSingleNode returns null and the read throws.
                wf_ObjectKey.ObjID =Convert.ToString(xmlnode.SelectSingleNode("ObjID").InnerText);
                wf_ObjectKey.Key =Convert.ToString(xmlnode.SelectSingleNode("Key").InnerText);
                wf_ObjectKey.Stamp = Convert.ToString(xmlnode.SelectSingleNode("Stamp").InnerText);
                this.Add(wf_ObjectKey);
                wf_ObjectKey = null;
            }
        }
        /// <summary>
        /// Writes PKID, ObjID, Key and Stamp for each entry in list order; each must be non-null
        /// because ToString is called on it.
        /// </summary>
        public string GetXml()
        {
            //构造xml文档
            XmlDocument oXmlDoc = new XmlDocument();
            oXmlDoc.LoadXml("<WF_ObjectKeys></WF_ObjectKeys>");
            XmlElement oXmlElem = oXmlDoc.DocumentElement;

            XmlElement root;
            XmlNode childNode;
            foreach (WF_ObjectKey obj in Values)
            {
                root = oXmlDoc.CreateElement("WF_ObjectKey");

                childNode = oXmlDoc.CreateElement("PKID");
                childNode.InnerText = obj.PKID.ToString();
                root.AppendChild(childNode);
                childNode = null;

                childNode = oXmlDoc.CreateElement("ObjID");
                childNode.InnerText = obj.ObjID.ToString();
                root.AppendChild(childNode);
                childNode = null;

                childNode = oXmlDoc.CreateElement("Key");
                childNode.InnerText = obj.Key.ToString();
                root.AppendChild(childNode);
                childNode = null;

                childNode = oXmlDoc.CreateElement("Stamp");
                childNode.InnerText = obj.Stamp.ToString();
                root.AppendChild(childNode);
                childNode = null;

                oXmlElem.AppendChild(root);

            }
            return oXmlDoc.InnerXml;
        }
    }
}
