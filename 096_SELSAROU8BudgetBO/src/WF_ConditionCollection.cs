/*
 * Keeps workflow conditions in a DictionaryBase keyed by ConditionID, plus an insertion-ordered
 * list, and moves them to and from XML. Lookups by ID, Contains and Count use the dictionary; the
 * integer indexer, enumeration and GetXml use the list. ReadXml and GetXml handle the same six
 * fields, so a written collection reads back with the same entries in the same order.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// 条件集合类
    /// </summary>
    public class WF_ConditionCollection : DictionaryBase, IXmlSerialization
    {
        /// <summary>
        /// Values keeps insertion order next to the ConditionID-keyed Dictionary. Add, Remove,
        /// Clear and the string indexer change both.
        /// </summary>
        private ArrayList mValues;

        /// <summary>
        /// 构造函数
        /// </summary>
        public WF_ConditionCollection()
        {

        }

        /// <summary>
        /// 添加条件
        /// </summary>
        /// <param name="obj">条件</param>
        public void Add(WF_Condition obj)
        {
            // A ConditionID already present makes the dictionary add throw before the list is
            // touched, so both stores stay in step.
            this.Dictionary.Add(obj.ConditionID, obj);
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
        /// <param name="conditionid">条件ID</param>
        public void Remove(string conditionid)
        {
            // The condition is found through the dictionary before removal; an unknown ID gives
            // null, and the dictionary removal then does nothing.
            Values.Remove(((WF_Condition)Dictionary[conditionid]));
            Dictionary.Remove(conditionid);
        }

        /// <summary>
        /// 清空
        /// </summary>
        public void Clear()
        {
            // Empties the keyed store and the ordered list together, so Count and enumeration both
            // read zero afterwards.
            Dictionary.Clear();
            Values.Clear();
        }

        /// <summary>
        /// 根据Key判断
        /// </summary>
        /// <param name="conditionid">条件ID</param>
        /// <returns></returns>
        public bool Contains(string conditionid)
        {
            return (Dictionary.Contains(conditionid));
        }

        /// <summary>
        /// 读写
        /// </summary>
        public WF_Condition this[string conditionid]
        {
            get
            {
                return ((WF_Condition)Dictionary[conditionid]);
            }
            set
            {
                // Replacing keeps the old list position: with conditions X, Y and Z, assigning
                // under Y's ID puts the new object in slot 1, while a new ID is appended as slot
                // 3.
                int i = Dictionary.Contains(conditionid) ? Values.IndexOf(Dictionary[conditionid]) : -1;
                Dictionary[conditionid] = value;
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
        public WF_Condition this[int index]
        {
            get
            {
                // Positions follow insertion order and are zero-based; an index outside 0 to
                // Count-1 throws ArgumentOutOfRangeException.
                return (WF_Condition)Values[index];
            }
        }

        /// <summary>
        /// 获得总数
        /// </summary>
        public int Count
        {
            // Count is the dictionary's, which equals the list length as long as changes go
            // through this class.
            get { return Dictionary.Count; }
        }

        /// <summary>
        /// 枚举器
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            // Yields WF_Condition objects in insertion order rather than dictionary entries.
            return Values.GetEnumerator();
        }

        /// <summary>
        /// 从Xml文档中转入
        /// </summary>
        /// <param name="strXml"></param>
        public void ReadXml(string strXml)
        {

            WF_Condition wf_Condition;
            XmlDocument oXmlDoc = new XmlDocument();
            // No resolver is set, so external resources named in the input are not fetched.
            oXmlDoc.XmlResolver = null;
            oXmlDoc.LoadXml(strXml);
            System.Xml.XmlElement oXmlElem = oXmlDoc.DocumentElement;
            foreach (XmlNode xmlnode in oXmlElem.ChildNodes)
            {
                wf_Condition = new WF_Condition();
                // Every child element must carry all six fields. If one is missing,
                // SelectSingleNode returns null and the read throws NullReferenceException,
                // keeping the conditions already added. Entries are appended to any existing
                // content.
                wf_Condition.ConditionID =Convert.ToString(xmlnode.SelectSingleNode("ConditionID").InnerText);
                wf_Condition.ConditionName =Convert.ToString(xmlnode.SelectSingleNode("ConditionName").InnerText);
                wf_Condition.AssemblyName = Convert.ToString(xmlnode.SelectSingleNode("AssemblyName").InnerText);
                wf_Condition.ClassName =Convert.ToString(xmlnode.SelectSingleNode("ClassName").InnerText);
                wf_Condition.Method = Convert.ToString(xmlnode.SelectSingleNode("Method").InnerText);
                wf_Condition.Stamp = Convert.ToString(xmlnode.SelectSingleNode("Stamp").InnerText);
                this.Add(wf_Condition);
                wf_Condition = null;
            }
        }
        /// <summary>
        /// Builds a WF_Conditions root with one WF_Condition element per entry in list order,
        /// writing ConditionID, ConditionName, AssemblyName, ClassName, Method and Stamp as text;
        /// each must be non-null because ToString is called on it.
        /// </summary>
        public string GetXml()
        {
            //构造xml文档
            XmlDocument oXmlDoc = new XmlDocument();
            oXmlDoc.LoadXml("<WF_Conditions></WF_Conditions>");
            XmlElement oXmlElem = oXmlDoc.DocumentElement;

            XmlElement root;
            XmlNode childNode;
            foreach (WF_Condition obj in Values)
            {
                root = oXmlDoc.CreateElement("WF_Condition");

                childNode = oXmlDoc.CreateElement("ConditionID");
                childNode.InnerText = obj.ConditionID.ToString();
                root.AppendChild(childNode);
                childNode = null;

                childNode = oXmlDoc.CreateElement("ConditionName");
                childNode.InnerText = obj.ConditionName.ToString();
                root.AppendChild(childNode);
                childNode = null;

                childNode = oXmlDoc.CreateElement("AssemblyName");
                childNode.InnerText = obj.AssemblyName.ToString();
                root.AppendChild(childNode);
                childNode = null;

                childNode = oXmlDoc.CreateElement("ClassName");
                childNode.InnerText = obj.ClassName.ToString();
                root.AppendChild(childNode);
                childNode = null;

                childNode = oXmlDoc.CreateElement("Method");
                childNode.InnerText = obj.Method.ToString();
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
