/*
 * Holds groups in two stores: a hashtable keyed by GroupID and an ArrayList kept in insertion
 * order, and every mutating member updates both. Add has a replacement rule for repeated GroupIDs
 * that depends on the incoming group's AuthID. ReadXml builds each group from a <Group> element
 * and passes it through Add, so that rule also decides which groups survive loading. GetXml writes
 * the groups in list order under a <Groups> root.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// Group の概要の説明です。
    /// </summary>
    public class GroupCollection : DictionaryBase, IXmlSerialization
    {
        private ArrayList mValues;

        public GroupCollection()
        {
        }

        public void Add(Group obj)
        {
            // A repeated GroupID never throws. The incoming group replaces the stored one only if
            // its AuthID equals "admin", ignoring case; otherwise it is dropped without notice,
            // and a null AuthID throws. For example, adding G1 with AuthID "user" and then G1 with
            // "ADMIN" keeps the second; in the reverse order the first stays.
            if (this.Dictionary.Contains(obj.GroupID))
            {
                if (obj.AuthID.ToLower() == "admin")
                {
                    // The replacement is removed and re-appended rather than set in place, so the
                    // group moves to the end of Values and its position in GetXml output changes.
                    this.Values.Remove(this.Dictionary[obj.GroupID]);
                    this.Dictionary.Remove(obj.GroupID);
                    this.Dictionary.Add(obj.GroupID, obj);
                    this.Values.Add(obj);
                }
            }
            else
            {
                this.Dictionary.Add(obj.GroupID, obj);
                this.Values.Add(obj);
            }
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

        public void Remove(string groupid)
        {
            // A missing GroupID leaves both stores unchanged.
            this.Values.Remove((Group)this.Dictionary[groupid]);
            this.Dictionary.Remove(groupid);
        }

        public void Clear()
        {
            this.Dictionary.Clear();
            this.Values.Clear();
        }

        public bool Contains(string groupid)
        {
            return this.Dictionary.Contains(groupid);
        }


        /// <summary>
        /// The setter replaces the stored group in place in both the dictionary and Values, and
        /// skips the admin rule in Add.
        /// </summary>
        public Group this[string groupid]
        {
            get
            {
                return (Group)this.Dictionary[groupid];
            }
            set
            {
                int i = this.Dictionary.Contains(groupid) ? this.Values.IndexOf(this.Dictionary[groupid]) : -1;
                this.Dictionary[groupid] = value;
                if (i >= 0)
                {
                    this.Values[i] = value;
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
                return this.Dictionary.Count;
            }
        }

        #region IXmlSerialization 成员

        public IEnumerator GetEnumerator()
        {
            return this.Values.GetEnumerator();
        }

        public void ReadXml(string strXml)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(strXml);
            XmlElement root = xmlDoc.DocumentElement;
            Group todo;
            foreach (XmlNode item in root.ChildNodes)
            {
                todo = new Group();
                todo.GroupID = Convert.ToString(item.SelectSingleNode("GroupID").InnerText);
                todo.GroupName = Convert.ToString(item.SelectSingleNode("GroupName").InnerText);
                todo.AuthID = Convert.ToString(item.SelectSingleNode("AuthID").InnerText);
                // Because loading goes through Add, a document that lists the same GroupID twice
                // loads without error. It keeps the first copy unless a later copy has AuthID
                // admin.
                this.Add(todo);
                todo = null;
            }
        }

        public string GetXml()
        {

            XmlDocument xmlDoc = new XmlDocument();
            // ReadXml expects exactly this layout back: a <Groups> root with <Group> children
            // holding GroupID, GroupName and AuthID. Each string field must be non-null here.
            xmlDoc.LoadXml("<Groups></Groups>");
            XmlElement root = xmlDoc.DocumentElement;

            XmlElement element;
            XmlNode node;
            foreach (Group todo in this.Values)
            {
                element = xmlDoc.CreateElement("Group");

                node = xmlDoc.CreateElement("GroupID");
                node.InnerText = todo.GroupID.ToString();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("GroupName");
                node.InnerText = todo.GroupName.ToString();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("AuthID");
                node.InnerText = todo.AuthID.ToString();
                element.AppendChild(node);
                node = null;
                root.AppendChild(element);
            }

            return (xmlDoc.InnerXml);
        }

        #endregion
    }
}
