/*
 * Keeps database entries, each with a server name, code and year, in a DictionaryBase keyed by
 * Code concatenated directly with Year, plus a parallel ArrayList in insertion order. Add, Remove,
 * Clear and the string indexer keep both stores in step. ReadXml parses a DataBases document and
 * adds each child through Add. The two GetXml overloads write the list back in the same shape, one
 * of them leaving out a given code and year.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// DataBasesCollection
    /// </summary>
    public class DataBasesCollection : DictionaryBase, IXmlSerialization
    {
        private ArrayList mValues;

        /// <summary>
        /// DataBasesCollection
        /// </summary>
        public DataBasesCollection()
            : base()
        { }

        /// <summary>
        /// Add
        /// </summary>
        /// <param name="obj"></param>
        public void Add(DataBases obj)
        {
            // The key has no separator: Code "003" with Year "07" gives "00307". The dictionary
            // add runs first, so a duplicate key throws before Values changes.
            Dictionary.Add(obj.Code + obj.Year, obj);
            Values.Add(obj);
        }

        /// <summary>
        /// Values
        /// </summary>
        public ArrayList Values
        {
            get
            {
                // Values is created on first access, so the list exists even before any Add.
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
        /// <param name="key"></param>
        public void Remove(string key)
        {
            // Removing an unknown key finds null, so both calls leave the collection unchanged.
            Values.Remove((DataBases)Dictionary[key]);
            Dictionary.Remove(key);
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
        /// <param name="key"></param>
        /// <returns></returns>
        public bool Contains(string key)
        {
            return Dictionary.Contains(key);
        }

        /// <summary>
        /// Data
        /// </summary>
        public DataBases this[string key]
        {
            get
            {
                // A missing key returns null.
                return (DataBases)Dictionary[key];
            }
            set
            {
                // Setting by key replaces the dictionary entry and the object at the same place in
                // Values; a new key is appended to Values.
                int i = Dictionary.Contains(key) ? Values.IndexOf(Dictionary[key]) : -1;
                Dictionary[key] = value;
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
        /// Count
        /// </summary>
        /// <returns></returns>
        public int Count
        {
            get
            {
                // The count comes from the dictionary, which Add, Remove, Clear and the indexer
                // keep in step with Values.
                return Dictionary.Count;
            }
        }

        /// <summary>
        /// GetEnumerator
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            // foreach over the collection yields DataBases objects in insertion order.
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
            // Malformed XML throws XmlException from LoadXml before anything is added.
            doc.LoadXml(strXml);
            XmlElement root = doc.DocumentElement;
            // Each child of the root is read regardless of its element name. Entries are appended
            // to what the collection already holds; nothing is cleared first.
            foreach (XmlNode node in root.ChildNodes)
            {
                DataBases dbs = new DataBases();
                // A child lacking ServerName, Code or Year makes SelectSingleNode return null,
                // which throws NullReferenceException. A duplicate Code+Year throws in Add,
                // leaving earlier children already added.
                dbs.ServerName = Convert.ToString(node.SelectSingleNode("ServerName").InnerText);
                dbs.Code = Convert.ToString(node.SelectSingleNode("Code").InnerText);
                dbs.Year = Convert.ToString(node.SelectSingleNode("Year").InnerText);
                Add(dbs);
                dbs = null;
            }
        }

        /// <summary>
        /// 获得外部值
        /// </summary>
        /// <returns></returns>
        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<DataBases></DataBases>");
            XmlElement root = doc.DocumentElement;
            XmlElement XmlObj;
            XmlNode child;
            // ServerName, Code and Year are written with ToString, so a null value throws
            // NullReferenceException. The output uses the DataBases and DataBase element names,
            // which ReadXml reads back.
            foreach (DataBases obj in Values)
            {
                XmlObj = doc.CreateElement("DataBase");

                child = doc.CreateElement("ServerName");
                child.InnerText = obj.ServerName.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("Code");
                child.InnerText = obj.Code.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("Year");
                child.InnerText = obj.Year.ToString();
                XmlObj.AppendChild(child);
                root.AppendChild(XmlObj);
            }
            return doc.InnerXml;
        }

        /// <summary>
        /// 获得外部值
        /// </summary>
        /// <param name="Source"></param>
        /// <param name="Year"></param>
        /// <returns></returns>
        public string GetXml(string Source, string Year)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<DataBases></DataBases>");
            XmlElement root = doc.DocumentElement;
            // The comparison key uses an underscore, unlike the dictionary key: Source "003" with
            // Year "07" is compared against "003_07".
            string source = Source + "_" + Year;
            string cursource;
            XmlElement XmlObj;
            XmlNode child;
            foreach (DataBases obj in Values)
            {
                cursource = obj.Code.ToString() + "_" + obj.Year.ToString();
                // Entries whose Code_Year equals the given pair are skipped; every other entry is
                // written exactly as the parameterless GetXml writes it.
                if (cursource != source)
                {
                    XmlObj = doc.CreateElement("DataBase");

                    child = doc.CreateElement("ServerName");
                    child.InnerText = obj.ServerName.ToString();
                    XmlObj.AppendChild(child);
                    child = null;

                    child = doc.CreateElement("Code");
                    child.InnerText = obj.Code.ToString();
                    XmlObj.AppendChild(child);
                    child = null;

                    child = doc.CreateElement("Year");
                    child.InnerText = obj.Year.ToString();
                    XmlObj.AppendChild(child);
                    root.AppendChild(XmlObj);
                }
            }
            // With nothing left after filtering, the result is just the root element.
            return doc.InnerXml;
        }
    }
}
