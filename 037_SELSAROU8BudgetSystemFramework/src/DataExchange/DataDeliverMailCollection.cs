/*
 * Holds DataDeliverMail objects in two stores that are kept in step. The DictionaryBase hashtable
 * is keyed by ID for lookup, and the lazily created Values ArrayList keeps insertion order for
 * enumeration and XML output. Each mutator changes both stores, so they agree as long as callers
 * use this type's own Add, Remove, Clear and indexer. ReadXml adds one object per child element of
 * the document root. GetXml writes Values back out under a DataDeliverMails root, one
 * DataDeliverMail element of six fields per object.
 */
using System;
using System.Xml;
using System.Collections;

namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
    public class DataDeliverMailCollection : DictionaryBase
    {
        /// <summary>
        /// Created on first read of Values, so the property never hands out null.
        /// </summary>
        private ArrayList mValues;

        public DataDeliverMailCollection() : base()
        {

        }

        /// <summary>
        /// Dictionary.Add runs first and throws ArgumentException on a duplicate ID, or
        /// ArgumentNullException on a null one, so a rejected object never reaches Values.
        /// </summary>
        public void Add(DataDeliverMail obj)
        {
            Dictionary.Add(obj.ID, obj);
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
                return mValues;
            }
        }

        public ICollection Keys
        {
            get { return Dictionary.Keys; }
        }

        public void Remove(string id)
        {
            // An unknown id gives null from the dictionary, and ArrayList.Remove ignores an absent
            // item, so the whole call does nothing rather than failing.
            Values.Remove((DataDeliverMail)Dictionary[id]);
            Dictionary.Remove(id);
        }

        /// <summary>
        /// Hides DictionaryBase.Clear so that Values is emptied too; only a call made through this
        /// type reaches this version.
        /// </summary>
        public new void Clear()
        {
            Dictionary.Clear();
            Values.Clear();
        }

        public bool Contains(string id)
        {
            return Dictionary.Contains(id);
        }

        public DataDeliverMail this[string id]
        {
            get
            {
                return (DataDeliverMail)Dictionary[id];
            }
            set
            {
                // The setter replaces the entry in the dictionary and in Values, keeping its
                // position in Values, or appends it when the ID is new.
                object old = Dictionary[id];
                Dictionary[id] = value;
                int i = old == null ? -1 : Values.IndexOf(old);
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

        public int Count
        {
            get { return Dictionary.Count; }
        }

        /// <summary>
        /// Hides the base enumerator, so foreach over this type yields DataDeliverMail objects in
        /// insertion order instead of DictionaryEntry pairs.
        /// </summary>
        public new IEnumerator GetEnumerator()
        {
            return Values.GetEnumerator();
        }

        public void ReadXml(string strXml)
        {
            XmlDocument d1 = new XmlDocument();
            // With no resolver, LoadXml fetches no external DTDs or entities that the text refers
            // to.
            d1.XmlResolver = null;
            d1.LoadXml(strXml);
            XmlElement root = d1.DocumentElement;

            // Every root child must be an element with ID, MailServer, Port, UserName, PassWord
            // and Stamp children, and Port must parse as Int32. A missing child makes
            // SelectSingleNode return null and InnerText throw. Objects are appended to what the
            // collection already holds, so a duplicate ID throws after the earlier rows were
            // added.
            foreach(XmlNode o in root.ChildNodes)
            {
                DataDeliverMail dl = new DataDeliverMail();
                dl.ID = Convert.ToString(((XmlElement)o).SelectSingleNode("ID").InnerText);
                dl.MailServer = Convert.ToString(((XmlElement)o).SelectSingleNode("MailServer").InnerText);
                dl.Port = Convert.ToInt32(((XmlElement)o).SelectSingleNode("Port").InnerText);
                dl.UserName = Convert.ToString(((XmlElement)o).SelectSingleNode("UserName").InnerText);
                dl.PassWord = Convert.ToString(((XmlElement)o).SelectSingleNode("PassWord").InnerText);
                dl.Stamp = Convert.ToString(((XmlElement)o).SelectSingleNode("Stamp").InnerText);

                this.Add(dl);
                dl = null;
            }
        }

        public string GetXml()
        {
            XmlDocument d1 = new XmlDocument();
            d1.LoadXml(@"<DataDeliverMails></DataDeliverMails>");
            XmlElement root = d1.DocumentElement;

            // Output follows the order of Values; every string field must be non-null because
            // ToString is called on it.
            foreach(DataDeliverMail o in this.Values)
            {
                XmlElement e1 = d1.CreateElement(@"DataDeliverMail");
                
                XmlNode n1 = d1.CreateElement(@"ID");
                n1.InnerText = o.ID.ToString();
                e1.AppendChild(n1);
                n1 = null;

                n1 = d1.CreateElement(@"MailServer");
                n1.InnerText = o.MailServer.ToString();
                e1.AppendChild(n1);
                n1 = null;

                n1 = d1.CreateElement(@"Port");
                n1.InnerText = o.Port.ToString();
                e1.AppendChild(n1);
                n1 = null;

                n1 = d1.CreateElement(@"UserName");
                n1.InnerText = o.UserName.ToString();
                e1.AppendChild(n1);
                n1 = null;

                n1 = d1.CreateElement(@"PassWord");
                n1.InnerText = o.PassWord.ToString();
                e1.AppendChild(n1);
                n1 = null;

                n1 = d1.CreateElement(@"Stamp");
                n1.InnerText = o.Stamp.ToString();
                e1.AppendChild(n1);
                n1 = null;

                root.AppendChild(e1);
            }

            return d1.InnerXml;

        }
    }
}
