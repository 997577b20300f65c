/*
 * Holds SynStyle objects keyed by SynCode. Each object is kept both in the inherited hashtable and
 * in the insertion-ordered Values list, and Add, Remove, Clear and the string indexer update the
 * two together. GetXml writes Values under a SynStyles root with one SynStyle element per item.
 * ReadXml reads that layout back, building each item and adding it through Add. The File bytes are
 * carried as Base64 text, and the nested expression collection as embedded XML written and read by
 * its own GetXml and ReadXml.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// SynStyle集合
    /// </summary>
    public class SynStyleCollection : DictionaryBase, IXmlSerialization
    {
        private ArrayList mValues;
        public SynStyleCollection ()
        {
        }

        public void Add(SynStyle obj)
        {
            // A duplicate or null SynCode makes the hashtable throw before Values is changed, so
            // both stores stay equal.
            Dictionary.Add(obj.SynCode, obj);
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

        /// <summary>
        /// The style is looked up before its key is deleted, because Values.Remove needs the
        /// object. An unknown code leaves both stores unchanged, provided Values holds no null
        /// entries.
        /// </summary>
        public void Remove(string syncode)
        {
            Values.Remove(Dictionary[syncode]);
            Dictionary.Remove(syncode);
        }
        
        public void Clear()
        {
            Dictionary.Clear();
            Values.Clear();
        }

        public bool Contains(string syncode)
        {
            return Dictionary.Contains(syncode);
        }

        /// <summary>
        /// The getter returns null for an unknown code. The setter finds the old object's position
        /// before overwriting it, so a replaced style keeps its place in Values and a new code is
        /// appended.
        /// </summary>
        public SynStyle this[string syncode]
        {
            get
            {
               return
                  ((SynStyle)Dictionary[syncode]);
            }
            set
            {
                int i = Dictionary.Contains(syncode) ? Values.IndexOf(Dictionary[syncode]) : -1;
                Dictionary[syncode] = value;
                if (i >= 0) Values[i] = value; else Values.Add(value);
            }
        }

        public int Count
        {
            get
            {
                return Dictionary.Count;
            }
        }
        
        /// <summary>
        /// This method hides the inherited one, so foreach yields SynStyle items in insertion order
        /// rather than DictionaryEntry pairs.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return Values.GetEnumerator();
        }

        #region IXmlSerialization 成员
        //读取xml
        public void ReadXml(string strXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            XmlElement parentElement = doc.DocumentElement;

            // Every child of the root is one item and needs all ten named child elements, or
            // reading InnerText throws. Items are appended to the existing contents, and a SynCode
            // that is already present makes Add throw.
            foreach (XmlNode childElement in parentElement.ChildNodes)
            {
                SynStyle item = new SynStyle();
                item.SynCode = Convert.ToString(childElement.SelectSingleNode("SynCode").InnerText);
                item.SynName = Convert.ToString(childElement.SelectSingleNode("SynName").InnerText);
                // Convert.ToBoolean accepts "True" and "False" in any case, which is what
                // bool.ToString writes in GetXml.
                item.Season = Convert.ToBoolean(childElement.SelectSingleNode("Season").InnerText);
                item.Month = Convert.ToBoolean(childElement.SelectSingleNode("Month").InnerText);
                item.Audit = Convert.ToBoolean(childElement.SelectSingleNode("Audit").InnerText);
                // GetXml writes empty text for a null File, and FromBase64String turns an empty
                // string into a zero-length array. A null File therefore comes back as an empty
                // array, not as null.
                item.File = Convert.FromBase64String (childElement.SelectSingleNode("File").InnerText);
                item.UnitCol = Convert.ToInt32(childElement.SelectSingleNode("UnitCol").InnerText);
                item.UnitRow = Convert.ToInt32(childElement.SelectSingleNode("UnitRow").InnerText);
                // InnerXml is used because the element holds nested markup. Empty markup means
                // GetXml found no expressions, and the item then keeps the ExprCollection that a
                // new SynStyle already has, which must not be null.
                string strExprXml = Convert.ToString(childElement.SelectSingleNode("ExprCollection").InnerXml);
                if (strExprXml != "")
                {
                    item.ExprCollection.ReadXml(strExprXml);
                }
                item.Stamp = Convert.ToString(childElement.SelectSingleNode("Stamp").InnerText);
                Add(item);
                item = null;
            }
        }

        //获取同步Xml
        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<SynStyles></SynStyles>");
            XmlElement parentElement = doc.DocumentElement;
            foreach (SynStyle item in Values)
            {
                XmlElement childElement = doc.CreateElement("SynStyle");
                XmlNode childNode;

                childNode = doc.CreateElement("SynCode");
                childNode.InnerText = item.SynCode.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("SynName");
                childNode.InnerText = item.SynName.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("Season");
                childNode.InnerText = item.Season.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("Month");
                childNode.InnerText = item.Month.ToString();
                childElement.AppendChild(childNode);
                childNode = null;


                childNode = doc.CreateElement("Audit");
                childNode.InnerText = item.Audit.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("File");
                if (item.File != null)
                {
                    childNode.InnerText = Convert.ToBase64String(item.File);
                }
                else
                {
                    childNode.InnerText = "";
                }
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("UnitCol");
                childNode.InnerText = item.UnitCol.ToString();
                childElement.AppendChild(childNode);
                childNode = null;


                childNode = doc.CreateElement("UnitRow");
                childNode.InnerText = item.UnitRow.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("ExprCollection");
                // Expressions are nested only when there is at least one; otherwise the element
                // stays empty, which matches the empty check in ReadXml.
                if (item.ExprCollection.Count > 0)
                {
                    childNode.InnerXml = Convert.ToString (item.ExprCollection.GetXml());
                }
                else
                {
                    childNode.InnerText="";
                }
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("Stamp");
                // Stamp and the other string fields must be non-null, since ToString is called on
                // them.
                childNode.InnerText = item.Stamp.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                parentElement.AppendChild(childElement);
            }
            return doc.InnerXml;
        }

        #endregion
    }
}
