/*
 * Keeps FormOrgan entries, each linking a form code to an organ code with a PKID and a stamp. They
 * sit in a DictionaryBase keyed by PKID plus a parallel ArrayList in insertion order. Entries can
 * be reached by PKID or by list position, and both indexers' setters update the two stores
 * together. ReadXml parses a FormOrgans document through Add, and GetXml writes the list back in
 * that same shape.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// FormOrganCollection
    /// </summary>
    public class FormOrganCollection : DictionaryBase, IXmlSerialization
    {
        private ArrayList mValues;

        /// <summary>
        /// FormOrganCollection
        /// </summary>
        public FormOrganCollection()
            : base()
        { }

        /// <summary>
        /// Add
        /// </summary>
        /// <param name="obj"></param>
        public void Add(FormOrgan obj)
        {
            // Adding to the dictionary first means a duplicate or null PKID throws before the list
            // grows, so both stores keep the same count.
            Dictionary.Add(obj.PKID, obj);
            Values.Add(obj);
        }

        /// <summary>
        /// Values
        /// </summary>
        public ArrayList Values
        {
            get
            {
                // The list is created on first use, so Add and ReadXml can rely on it.
                if (mValues == null)
                {
                    mValues = new ArrayList();
                }
                return mValues;
            }
        }

        /// <summary>
        /// Keys
        /// </summary>
        /// <returns></returns>
        public ICollection Keys
        {
            get
            {
                return Dictionary.Keys;
            }
        }

        /// <summary>
        /// Remove
        /// </summary>
        /// <param name="pkid"></param>
        public void Remove(string pkid)
        {
            // An unknown PKID finds null, so both removals do nothing.
            Values.Remove((FormOrgan)Dictionary[pkid]);
            Dictionary.Remove(pkid);
        }

        /// <summary>
        /// Clear
        /// </summary>
        public void Clear()
        {
            Dictionary.Clear();
            Values.Clear();
        }

        /// <summary>
        /// Contains
        /// </summary>
        /// <param name="pkid"></param>
        /// <returns></returns>
        public bool Contains(string pkid)
        {
            // Only the dictionary is consulted.
            return Dictionary.Contains(pkid);
        }

        /// <summary>
        /// Data
        /// </summary>
        public FormOrgan this[string pkid]
        {
            get
            {
                // A missing PKID returns null.
                return (FormOrgan)Dictionary[pkid];
            }
            set
            {
                // Replaces the entry in Values at its position, or appends a new PKID.
                int i = Dictionary.Contains(pkid) ? Values.IndexOf(Dictionary[pkid]) : -1;
                Dictionary[pkid] = value;
                if (i >= 0) Values[i] = value; else Values.Add(value);
            }
        }

        /// <summary>
        /// Data
        /// </summary>
        public FormOrgan this[int index]
        {
            get
            {
                // Position follows insertion order; an index outside 0..Count-1 throws
                // ArgumentOutOfRangeException.
                return (FormOrgan)Values[index];
            }
            set
            {
                // Replaces the list entry and moves the dictionary entry to the new PKID.
                Dictionary.Remove(((FormOrgan)Values[index]).PKID);
                Values[index] = value;
                Dictionary[value.PKID] = value;
            }
        }
        /// <summary>
        /// Count
        /// </summary>
        /// <returns></returns>
        public int Count
        {
            get
            {
                return Dictionary.Count;
            }
        }

        /// <summary>
        /// GetEnumerator
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            // Enumeration yields FormOrgan objects in insertion order.
            return Values.GetEnumerator();
        }

        /// <summary>
        /// 外部存储值
        /// </summary>
        /// <param name="strXml"></param>
        /// <returns></returns>
        public void ReadXml(string strXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            XmlElement root = doc.DocumentElement;
            // Every child of the root is read whatever its name. Entries are appended to the
            // current contents without clearing them.
            foreach (XmlNode node in root.ChildNodes)
            {
                FormOrgan fr = new FormOrgan();
                // PKID, FormCode, OrganCode and Stamp must all be present; a missing one makes
                // SelectSingleNode return null, which throws NullReferenceException. A repeated
                // PKID throws in Add after earlier children were added.
                fr.PKID = Convert.ToString(node.SelectSingleNode("PKID").InnerText);
                fr.FormCode = Convert.ToString(node.SelectSingleNode("FormCode").InnerText);
                fr.OrganCode = Convert.ToString(node.SelectSingleNode("OrganCode").InnerText);
                fr.Stamp = Convert.ToString(node.SelectSingleNode("Stamp").InnerText);
                Add(fr);
                fr = null;
            }
        }

        /// <summary>
        /// 获得外部值
        /// </summary>
        /// <returns></returns>
        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<FormOrgans></FormOrgans>");
            XmlElement root = doc.DocumentElement;
            XmlElement XmlObj;
            XmlNode child;
            // Each field goes through ToString, so a null value throws NullReferenceException. An
            // empty collection yields just the FormOrgans root.
            foreach (FormOrgan obj in Values)
            {
                XmlObj = doc.CreateElement("FormOrgan");

                child = doc.CreateElement("PKID");
                child.InnerText = obj.PKID.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("FormCode");
                child.InnerText = obj.FormCode.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("OrganCode");
                child.InnerText = obj.OrganCode.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("Stamp");
                child.InnerText = obj.Stamp.ToString();
                XmlObj.AppendChild(child);
                child = null;

                root.AppendChild(XmlObj);
            }
            // The whole document's markup, root included, is returned, and ReadXml accepts it
            // back.
            return doc.InnerXml;
        }
    }
}
