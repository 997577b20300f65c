/*
 * Holds CtrlAccount objects in two stores: the base dictionary keyed by AccountID, and an
 * ArrayList that keeps insertion order. Add, Remove and Clear update both stores. Lookups go by
 * AccountID, by list position, or through GetByDataSource by a linear search on DataSource.
 * ReadXml appends one account per child element of the root, and GetXml writes the list back in
 * the same element layout so its output can be read again.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    public class CtrlAccountCollection : System.Collections.DictionaryBase, IXmlSerialization
    {
        /// <summary>
        /// Created on first access by Values; holds the same objects as the dictionary, in the
        /// order they were added.
        /// </summary>
        private ArrayList mValues;

        /// <summary>
        /// Collection实体构造函数
        /// </summary>
        public CtrlAccountCollection() : base()
        {
        }

        public void Add(CtrlAccount obj)
        {
            // A repeated or null AccountID throws here before the list is changed.
            Dictionary.Add(obj.AccountID, obj);
            Values.Add(obj);
        }

        public ArrayList Values
        {
            get
            {
                if (mValues == null)
                {
                    mValues = new ArrayList();
                }

                return (mValues);
            }

        }

        public System.Collections.ICollection Keys
        {
            get
            {
                return (Dictionary.Keys);
            }
        }

        public void Remove(string accountid)
        {
            // Looks the object up before removing its key, since afterwards the dictionary would
            // return null. An unknown id changes nothing.
            Values.Remove((CtrlAccount)Dictionary[accountid]);
            Dictionary.Remove(accountid);
        }

        public void Clear()
        {
            Dictionary.Clear();
            Values.Clear();
        }

        public bool Contains(string accountid)
        {
            return (Dictionary.Contains(accountid));
        }

        public CtrlAccount this[string accountid]
        {
            get
            {
                // Returns null for an unknown id.
                return ((CtrlAccount)Dictionary[accountid]);
            }
        }

        public CtrlAccount this[int index]
        {
            get
            {
                // Position follows insertion order; an index outside 0..Count-1 throws
                // ArgumentOutOfRangeException.
                return ((CtrlAccount)Values[index]);
            }
        }

        public int Count
        {
            get
            {
                return (Dictionary.Count);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return Values.GetEnumerator();
        }
        /// <summary>
        /// 读取Xml
        /// </summary>
        /// <param name="strXml"></param>
        public void ReadXml(string strXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            XmlElement root = doc.DocumentElement;
            // Existing entries are kept, so reading into a filled collection appends to it, and a
            // repeated AccountID throws partway through.
            foreach (XmlNode tableNode in root.ChildNodes)
            {
                //创建对象
                CtrlAccount obj = new CtrlAccount();
                // Each of these elements is required: if one is missing, SelectSingleNode returns
                // null and InnerText throws.
                obj.AccountID = Convert.ToString(tableNode.SelectSingleNode("AccountID").InnerText);
                obj.ServerCode = Convert.ToString(tableNode.SelectSingleNode("ServerCode").InnerText);
                obj.DataSource = Convert.ToString(tableNode.SelectSingleNode("DataSource").InnerText);
                obj.UserName = Convert.ToString(tableNode.SelectSingleNode("UserName").InnerText);
                obj.UserPassword = Convert.ToString(tableNode.SelectSingleNode("UserPassword").InnerText);
                obj.Stamp = Convert.ToString(tableNode.SelectSingleNode("Stamp").InnerText);
                obj.ConnString = Convert.ToString(tableNode.SelectSingleNode("ConnString").InnerText);
                // Expects an integer such as "1" or "0". Any nonzero number gives true, and text
                // like "True" makes ToInt32 throw FormatException.
                obj.IsGroupVer = Convert.ToBoolean(Convert.ToInt32(tableNode.SelectSingleNode("IsGroupVer").InnerText));
                // AccountName is optional, so an element without it leaves the property at
                // whatever CtrlAccount holds by default.
                if (tableNode.SelectSingleNode("AccountName") != null)
                {
                    obj.AccountName = tableNode.SelectSingleNode("AccountName").InnerText;
                }
                Add(obj);
                obj = null;
            }

        }
        /// <summary>
        /// 获取集合Xml
        /// </summary>
        /// <returns></returns>
        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<CtrlAccounts></CtrlAccounts>");
            XmlElement root = doc.DocumentElement;//获取根节点	
            XmlElement tableElement;
            XmlNode columnNode;

            // Any null field throws when ToString is called on it, except AccountName, which
            // the reader treats as optional and is omitted when null.
            foreach (CtrlAccount obj in Values)
            {
                tableElement = doc.CreateElement("CtrlAccount");
                columnNode = doc.CreateElement("AccountID");
                columnNode.InnerText = obj.AccountID.ToString();
                tableElement.AppendChild(columnNode);
                columnNode = null;

                columnNode = doc.CreateElement("ServerCode");
                columnNode.InnerText = obj.ServerCode.ToString();
                tableElement.AppendChild(columnNode);
                columnNode = null;

                columnNode = doc.CreateElement("DataSource");
                columnNode.InnerText = obj.DataSource.ToString();
                tableElement.AppendChild(columnNode);
                columnNode = null;

                columnNode = doc.CreateElement("UserName");
                columnNode.InnerText = obj.UserName.ToString();
                tableElement.AppendChild(columnNode);
                columnNode = null;

                columnNode = doc.CreateElement("UserPassword");
                columnNode.InnerText = obj.UserPassword.ToString();
                tableElement.AppendChild(columnNode);
                columnNode = null;

                columnNode = doc.CreateElement("Stamp");
                columnNode.InnerText = obj.Stamp.ToString();
                tableElement.AppendChild(columnNode);
                columnNode = null;

                columnNode = doc.CreateElement("ConnString");
                columnNode.InnerText = obj.ConnString.ToString();
                tableElement.AppendChild(columnNode);
                columnNode = null;

                columnNode = doc.CreateElement("IsGroupVer");
                // Written as "1" or "0" because ReadXml converts through Int32.
                columnNode.InnerText = Convert.ToInt32(obj.IsGroupVer).ToString();
                tableElement.AppendChild(columnNode);
                columnNode = null;

                // Omitting the element when the value is null matches the optional read in
                // ReadXml.
                if (obj.AccountName != null)
                {
                    columnNode = doc.CreateElement("AccountName");
                    columnNode.InnerText = obj.AccountName.ToString();
                    tableElement.AppendChild(columnNode);
                    columnNode = null;
                }

                root.AppendChild(tableElement);
            }

            return doc.InnerXml;

        }

        public CtrlAccount GetByDataSource(string dataSource)
        {
            // Returns the first match in insertion order using case-sensitive string equality, or
            // null when none matches.
            foreach (CtrlAccount obj in Values)
            {
                if (obj.DataSource == dataSource)
                    return obj;
            }
            return null;
        }
    }
}
