/*
 * Keeps control-object detail entries in two stores: a hashtable keyed by CtrlAccountId
 * concatenated with SysId, and an ArrayList that preserves insertion order. Add, Remove, Clear and
 * the indexer setter change both stores together. Count and Keys come from the hashtable, while
 * enumeration and GetXml walk the ordered list. GetXml writes a <CtrlObjects> root with one
 * <CtrlRule_CtrlObjectDetail> element per entry, and ReadXml turns such elements back into entries
 * through Add.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
	/// CtrlRule_CtrlObjectDetail の概要の説明です。
	/// </summary>
	public class CtrlRule_CtrlObjectDetailCollection : DictionaryBase, IXmlSerialization
	{
        /// <summary>
        /// Ordered copy of the dictionary's values, created lazily by the Values getter. It must
        /// hold the same objects as the dictionary for Count and enumeration to agree.
        /// </summary>
        private ArrayList mValues;

        public CtrlRule_CtrlObjectDetailCollection() { }

        public void Add(CtrlRule_CtrlObjectDetail obj)
        {
            // The key is plain concatenation with no separator. Account "01" with system "2A" and
            // account "012" with system "A" both give "012A", so the second Add throws as a
            // duplicate. A duplicate throws before the list is touched, which leaves both stores
            // unchanged.
            this.Dictionary.Add((obj.CtrlAccountId + obj.SysId), obj);
            this.Values.Add(obj);
        }

        #region Dictionary 取值
        public ArrayList Values
        {
            get
            {
                if (this.mValues == null)
                {
                    this.mValues = new ArrayList();
                }
                return this.mValues;
            }
        }

        public ICollection Keys
        {
            get
            {
                return (this.Dictionary.Keys);
            }
        }

        #endregion

        public void Remove(string sysid, string accountid)
        {
            // The parameters come system id first, but the key is built account first, in the same
            // order as Add. A missing key gives a null lookup, and then neither store changes.
            this.Values.Remove((CtrlRule_CtrlObjectDetail)this.Dictionary[(accountid + sysid)]);
            this.Dictionary.Remove((accountid + sysid));
        }

        public void Clear()
        {
            this.Dictionary.Clear();
            this.Values.Clear();
        }

        public bool Contains(string accountid, string sysid)
        {
            // Arguments here come account first, the reverse of Remove's parameter order.
            return this.Dictionary.Contains((accountid + sysid));
        }

        /// <summary>
        /// The setter replaces the dictionary entry and the matching item in Values, keeping
        /// its position.
        /// </summary>
        public CtrlRule_CtrlObjectDetail this[string accountid, string sysid]
        {
            get
            {
                return (CtrlRule_CtrlObjectDetail)this.Dictionary[(accountid + sysid)];
            }
            set
            {
                int index = this.Dictionary.Contains((accountid + sysid)) ? this.Values.IndexOf(this.Dictionary[(accountid + sysid)]) : -1;
                this.Dictionary[(accountid + sysid)] = value;
                if (index >= 0)
                {
                    this.Values[index] = value;
                }
                else
                {
                    this.Values.Add(value);
                }
            }
        }

        public int Count
        {
            get
            {
                // Counts the dictionary. It matches Values only while every change goes through
                // this class's members rather than through the public Values list.
                return this.Dictionary.Count;
            }
        }

        #region IXmlSerialization 成员

        public IEnumerator GetEnumerator()
        {
            // Enumerates the ordered list rather than the dictionary, so foreach yields entries in
            // insertion order.
            return this.Values.GetEnumerator();
        }

        /// <summary>
        /// Appends to the current contents without clearing, so reading twice or reading a
        /// duplicate key throws. Each child must have all five elements or SelectSingleNode returns
        /// null and InnerText throws. IsStart is read back when the element is present.
        /// </summary>
        public void ReadXml(string strXml)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(strXml);
            XmlElement root = xmlDoc.DocumentElement;
            CtrlRule_CtrlObjectDetail todo;
            foreach (XmlNode item in root.ChildNodes)
            {
                todo = new CtrlRule_CtrlObjectDetail();
                todo.CtrlAccountId = Convert.ToString(item.SelectSingleNode("CtrlAccountId").InnerText);
                todo.SysId = Convert.ToString(item.SelectSingleNode("SysId").InnerText);
                todo.CtrlRuleId = Convert.ToString(item.SelectSingleNode("CtrlRuleId").InnerText);
                todo.Stamp = Convert.ToString(item.SelectSingleNode("Stamp").InnerText);
                todo.Name = Convert.ToString(item.SelectSingleNode("Name").InnerText);
                XmlNode isStartNode = item.SelectSingleNode("IsStart");
                if (isStartNode != null)
                {
                    todo.IsStart = Convert.ToBoolean(isStartNode.InnerText);
                }

                this.Add(todo);
                todo = null;
            }
        }

        public string GetXml()
        {

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<CtrlObjects></CtrlObjects>");
            XmlElement root = xmlDoc.DocumentElement;

            XmlElement element;
            XmlNode node;
            foreach (CtrlRule_CtrlObjectDetail todo in this.Values)
            {
                element = xmlDoc.CreateElement("CtrlRule_CtrlObjectDetail");

                node = xmlDoc.CreateElement("CtrlRuleId");
                // Every string field must be non-null, since ToString on null throws.
                node.InnerText = todo.CtrlRuleId.ToString();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("CtrlAccountId");
                node.InnerText = todo.CtrlAccountId.ToString();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("SysId");
                node.InnerText = todo.SysId.ToString();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("IsStart");
                // Lower-cased, so the text is "true" or "false". Convert.ToBoolean in ReadXml
                // accepts either case.
                node.InnerText = todo.IsStart.ToString().ToLower();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("Stamp");
                node.InnerText = todo.Stamp.ToString();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("Name");
                node.InnerText = todo.Name.ToString();
                element.AppendChild(node);
                node = null;
                root.AppendChild(element);
            }

            return (xmlDoc.InnerXml);
        }

        #endregion
    }
}
