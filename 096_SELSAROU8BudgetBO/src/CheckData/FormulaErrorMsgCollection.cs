/*
 * Stores formula error messages keyed by FormulaCode in the base DictionaryBase, while a parallel
 * ArrayList keeps them in insertion order. Add, Remove, Clear and the setter update both stores
 * together. Lookups and Count use the dictionary; enumeration and GetXml use the list. GetXml
 * writes every message as a FormulaErrorMsg element with four child elements.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO.CheckData
{
    /// <summary>
    /// FormulaErrorMsgCollection
    /// </summary>
    public class FormulaErrorMsgCollection : System.Collections.DictionaryBase, IXmlSerialization
    {
        /// <summary>
        /// Created lazily by the Values getter; holds the same objects as the dictionary, in the
        /// order they were added.
        /// </summary>
        private System.Collections.ArrayList mValues;

        /// <summary>
        /// FormulaErrorMsgCollection
        /// </summary>
        public FormulaErrorMsgCollection()
            : base()
        { }

        /// <summary>
        /// Add
        /// </summary>
        /// <param name="obj"></param>
        public void Add(FormulaErrorMsg obj)
        {
            // The dictionary add comes first, so a duplicate or null FormulaCode throws before the
            // list changes, keeping both stores the same size.
            Dictionary.Add(obj.FormulaCode, obj);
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
        /// <param name="FormulaCode"></param>
        public void Remove(string FormulaCode)
        {
            // An unknown code finds null in the dictionary, so neither removal has any effect and
            // no exception is thrown.
            Values.Remove((FormulaErrorMsg)Dictionary[FormulaCode]);
            Dictionary.Remove(FormulaCode);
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
        /// <param name="FormulaCode"></param>
        /// <returns></returns>
        public bool Contains(string FormulaCode)
        {
            // Checks only the dictionary; the list holds the same entries when changes go through
            // this class.
            return Dictionary.Contains(FormulaCode);
        }

        /// <summary>
        /// Data
        /// </summary>
        public FormulaErrorMsg this[string FormulaCode]
        {
            get
            {
                // A missing code returns null rather than throwing.
                return (FormulaErrorMsg)Dictionary[FormulaCode];
            }
            set
            {
                // Replaces the dictionary entry and the old message in Values at its position,
                // or appends the message when the code is new.
                int index = Dictionary.Contains(FormulaCode) ? Values.IndexOf(Dictionary[FormulaCode]) : -1;
                Dictionary[FormulaCode] = value;
                if (index >= 0) Values[index] = value; else Values.Add(value);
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
            // Enumerating yields FormulaErrorMsg objects in insertion order, not the
            // DictionaryEntry pairs the base class would give.
            return Values.GetEnumerator();
        }

        /// <summary>
        /// GetXml
        /// </summary>
        /// <returns></returns>
        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<FormulaErrorMsgs></FormulaErrorMsgs>");
            XmlElement root = doc.DocumentElement;
            XmlElement XmlObj;
            XmlNode child;
            // Each of the four fields is converted with ToString, so a null field throws
            // NullReferenceException. An empty collection produces only the root element.
            foreach (FormulaErrorMsg obj in Values)
            {
                XmlObj = doc.CreateElement("FormulaErrorMsg");

                child = doc.CreateElement("FormulaCode");
                child.InnerText = obj.FormulaCode.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("FormulaName");
                child.InnerText = obj.FormulaName.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("ErrorMsg");
                child.InnerText = obj.ErrorMsg.ToString();
                XmlObj.AppendChild(child);
                child = null;

                child = doc.CreateElement("ErrorType");
                child.InnerText = obj.ErrorType.ToString();
                XmlObj.AppendChild(child);
                child = null;

                root.AppendChild(XmlObj);
            }
            // InnerXml of the whole document is returned, so the result includes the
            // FormulaErrorMsgs root.
            return doc.InnerXml;
        }

        /// <summary>
        /// ReadXml
        /// </summary>
        /// <param name="strXml"></param>
        public void ReadXml(string strXml)
        {
        }
    }
}
