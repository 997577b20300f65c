/*
 * Keeps RefFormula entries in a DictionaryBase keyed by PKID plus a parallel ArrayList in
 * insertion order, reachable by PKID or by position. Both indexers are read-only, so an entry is
 * replaced with Remove followed by Add. ReadXml builds one RefFormula per child element from
 * nineteen named fields and adds it. GetXml writes every entry back as a FactFormula element under
 * a FactFormulas root with the same nineteen fields, which ReadXml can read again.
 */
using System;
using System.Collections;
using System.Xml;
namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// RefFormulaCollection
    /// </summary>
    public class RefFormulaCollection : DictionaryBase, IXmlSerialization
    {
        /// <summary>
        /// Lazily created by Values; holds the same RefFormula objects as the dictionary, ordered
        /// by when they were added.
        /// </summary>
        private ArrayList mValues;

        /// <summary>
        /// RefFormulaCollection
        /// </summary>
        public RefFormulaCollection()
            : base()
        { }

        /// <summary>
        /// Add
        /// </summary>
        /// <param name="obj"></param>
        public void Add(RefFormula obj)
        {
            // The dictionary add runs first, so a duplicate or null PKID throws ArgumentException
            // or ArgumentNullException before the list grows.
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
            // An unknown PKID yields null from the dictionary; removing null from the list and the
            // missing key from the dictionary both do nothing.
            Values.Remove((RefFormula)Dictionary[pkid]);
            Dictionary.Remove(pkid);
        }

        /// <summary>
        /// Clear
        /// </summary>
        public void Clear()
        {
            // Both stores are cleared, so Count and enumeration agree afterwards.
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
            // Only the dictionary is checked; it holds the same entries as Values when changes go
            // through Add, Remove and Clear.
            return Dictionary.Contains(pkid);
        }

        /// <summary>
        /// Data
        /// </summary>
        public RefFormula this[string pkid]
        {
            get
            {
                // A missing PKID returns null rather than throwing.
                return (RefFormula)Dictionary[pkid];
            }
        }
        /// <summary>
        /// Data
        /// </summary>
        public RefFormula this[int index]
        {
            get
            {
                // Indexes follow insertion order, shifted down by any earlier Remove; an index
                // outside 0..Count-1 throws ArgumentOutOfRangeException.
                return (RefFormula)Values[index];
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
                // Count comes from the dictionary, which equals the list length as long as changes
                // go through Add, Remove and Clear.
                return Dictionary.Count;
            }
        }
        /// <summary>
        /// GetEnumerator
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            // foreach yields RefFormula objects in insertion order rather than DictionaryEntry
            // pairs.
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
            // Malformed input throws XmlException here before any entry is created.
            doc.LoadXml(strXml);
            XmlElement root = doc.DocumentElement;
            // The root's children are read regardless of element name, so the FactFormula elements
            // written by GetXml load back. Results are appended to any existing entries.
            foreach (XmlNode node in root.ChildNodes)
            {
                RefFormula rf = new RefFormula();
                // All nineteen child elements must be present. A missing one makes
                // SelectSingleNode return null, and InnerText then throws NullReferenceException,
                // abandoning the rest of the input with earlier entries already added.
                rf.PKID = Convert.ToString(node.SelectSingleNode("PKID").InnerText);
                rf.ItemCode = Convert.ToString(node.SelectSingleNode("ItemCode").InnerText);
                rf.ItemName = Convert.ToString(node.SelectSingleNode("ItemName").InnerText);
                rf.TargetCode = Convert.ToString(node.SelectSingleNode("TargetCode").InnerText);
                rf.TargetName = Convert.ToString(node.SelectSingleNode("TargetName").InnerText);
                // Each caliber slot is read as four values (key, key name, code and name),
                // repeated for slots 1, 2 and 3.
                rf.CaliberKey1 = Convert.ToString(node.SelectSingleNode("CaliberKey1").InnerText);
                rf.CaliberKeyName1 = Convert.ToString(node.SelectSingleNode("CaliberKeyName1").InnerText);
                rf.CaliberCode1 = Convert.ToString(node.SelectSingleNode("CaliberCode1").InnerText);
                rf.CaliberName1 = Convert.ToString(node.SelectSingleNode("CaliberName1").InnerText);
                rf.CaliberKey2 = Convert.ToString(node.SelectSingleNode("CaliberKey2").InnerText);
                rf.CaliberKeyName2 = Convert.ToString(node.SelectSingleNode("CaliberKeyName2").InnerText);
                rf.CaliberCode2 = Convert.ToString(node.SelectSingleNode("CaliberCode2").InnerText);
                rf.CaliberName2 = Convert.ToString(node.SelectSingleNode("CaliberName2").InnerText);
                rf.CaliberKey3 = Convert.ToString(node.SelectSingleNode("CaliberKey3").InnerText);
                rf.CaliberKeyName3 = Convert.ToString(node.SelectSingleNode("CaliberKeyName3").InnerText);
                rf.CaliberCode3 = Convert.ToString(node.SelectSingleNode("CaliberCode3").InnerText);
                rf.CaliberName3 = Convert.ToString(node.SelectSingleNode("CaliberName3").InnerText);
                // InnerText returns the unescaped text, so an expression containing characters
                // such as < or & comes back exactly as GetXml wrote it.
                rf.Expr = Convert.ToString(node.SelectSingleNode("Expr").InnerText);
                rf.Stamp = Convert.ToString(node.SelectSingleNode("Stamp").InnerText);
                // Add uses the PKID just read, so a PKID repeated in the input throws at that
                // element.
                Add(rf);
                rf = null;
            }
        }

        /// <summary>
        /// 获得外部值
        /// </summary>
        /// <returns></returns>
        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<FactFormulas></FactFormulas>");
            XmlElement root = doc.DocumentElement;
            XmlElement XmlObj;
            XmlNode child;
            // Fields are written in the same order ReadXml reads them. Each is converted with
            // ToString, so any null field throws NullReferenceException.
            foreach (RefFormula obj in Values)
            {
                XmlObj = doc.CreateElement("FactFormula");

                // PKID comes first in each element, matching the key Add uses when the element is
                // read back.
                child = doc.CreateElement("PKID");
                child.InnerText = obj.PKID.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("ItemCode");
                child.InnerText = obj.ItemCode.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("ItemName");
                child.InnerText = obj.ItemName.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("TargetCode");
                child.InnerText = obj.TargetCode.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("TargetName");
                child.InnerText = obj.TargetName.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("CaliberKey1");
                child.InnerText = obj.CaliberKey1.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("CaliberKeyName1");
                child.InnerText = obj.CaliberKeyName1.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("CaliberCode1");
                child.InnerText = obj.CaliberCode1.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("CaliberName1");
                child.InnerText = obj.CaliberName1.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("CaliberKey2");
                child.InnerText = obj.CaliberKey2.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("CaliberKeyName2");
                child.InnerText = obj.CaliberKeyName2.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("CaliberCode2");
                child.InnerText = obj.CaliberCode2.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("CaliberName2");
                child.InnerText = obj.CaliberName2.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("CaliberKey3");
                child.InnerText = obj.CaliberKey3.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("CaliberKeyName3");
                child.InnerText = obj.CaliberKeyName3.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("CaliberCode3");
                child.InnerText = obj.CaliberCode3.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("CaliberName3");
                child.InnerText = obj.CaliberName3.ToString();
                XmlObj.AppendChild(child);
                child = null;

                // Setting InnerText escapes markup characters in the expression, keeping the
                // document well formed.
                child = doc.CreateElement("Expr");
                child.InnerText = obj.Expr.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("Stamp");
                child.InnerText = obj.Stamp.ToString();
                XmlObj.AppendChild(child);
                child = null;
                
                root.AppendChild(XmlObj);
            }
            // The returned markup includes the FactFormulas root; an empty collection gives just
            // that root element.
            return doc.InnerXml;
        }
    }
}
