/*
 * Holds cell-detail rows keyed by RowID. Each row is stored both in the inherited hashtable and in
 * the Values list, which keeps insertion order. Add, Remove, Clear and the string indexer keep the
 * two stores in step, while positional reads, enumeration and both XML writers go through Values.
 * ReadXml builds one CtrlFactDatasCellDetail per child of the root, hands up to twelve per-period
 * groups to CtrlFactDatasTargetGroup.ReadXml, and adds the row through Add. GetXml writes the long
 * element names that ReadXml reads. GetXmlForSmall writes shorter tags and leaves out the caliber
 * names, Direction and Period, so ReadXml cannot read its output.
 */
using System;
using System.Collections;
using System.Xml;


namespace SELSARO.U8.Budget.BO
{
    public class CtrlFactDatasCellDetailCollection : DictionaryBase,IXmlSerialization
    {
        /// <summary>
        /// Insertion-ordered list of rows, created on first use by the Values getter.
        /// </summary>
        private ArrayList mValues;
        public CtrlFactDatasCellDetailCollection()
        {
        }
        public void Add(CtrlFactDatasCellDetail obj)
        {
            // A RowID that is already present, or a null RowID, makes the hashtable throw before
            // Values changes, so both stores stay equal.
            Dictionary.Add(obj.RowID, obj);
            Values.Add(obj);
        }
        /// <summary>
        /// The getter never returns null. Changes made through the returned list are not mirrored
        /// in the hashtable.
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
        /// Keys come from the hashtable and are in no particular order, unlike Values.
        /// </summary>
        public ICollection Keys
        {
            get { return Dictionary.Keys; }
        }
        /// <summary>
        /// The row is looked up before its key is deleted, because Values.Remove needs the object.
        /// An unknown key yields null and leaves both stores unchanged, provided Values holds no
        /// null entries.
        /// </summary>
        public void Remove(string key)
        {
            Values.Remove(Dictionary[key]);
            Dictionary.Remove(key);
        }

        /// <summary>
        /// Both stores are emptied together so that Count and enumeration stay in agreement.
        /// </summary>
        public void Clear()
        {
            Dictionary.Clear();
            Values.Clear();
        }
        public bool Contains(string key)
        {
            return Dictionary.Contains(key);
        }
        /// <summary>
        /// The getter returns null for an unknown RowID.
        /// </summary>
        public CtrlFactDatasCellDetail this[string key]
        {
            get
            {
                return
                ((CtrlFactDatasCellDetail)Dictionary[key]);
            }
            set
            {
                // The setter writes the dictionary and keeps Values in step: a replaced row takes
                // the old row's place in Values, and a new key is appended.
                int index = Dictionary.Contains(key) ? Values.IndexOf(Dictionary[key]) : -1;
                Dictionary[key] = value;
                if (index >= 0)
                {
                    Values[index] = value;
                }
                else
                {
                    Values.Add(value);
                }
            }
        }
        public int Count
        {
            get
            {
                // The count comes from the dictionary, which matches Values.Count.
                return Dictionary.Count;
            }
        }
        /// <summary>
        /// This method hides the inherited one, so foreach yields CtrlFactDatasCellDetail rows in
        /// insertion order rather than DictionaryEntry pairs.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return Values.GetEnumerator();
        }
        #region IXmlSerialization 成员
        //读取xml
        public void ReadXml(string strXml)
        {
            // LoadXml throws XmlException on malformed input before any row is added.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            XmlElement parentElement = doc.DocumentElement;

            // Every child of the root is one row. The elements from RowID through Period must all
            // be present, and a missing one throws when its InnerText is read. Rows are appended
            // to the existing contents.
            foreach (XmlNode childElement in parentElement.ChildNodes)
            {
                CtrlFactDatasCellDetail item = new CtrlFactDatasCellDetail();
                item.RowID = Convert.ToString(childElement.SelectSingleNode("RowID").InnerText);
                item.ItemCode = Convert.ToString(childElement.SelectSingleNode("ItemCode").InnerText);
                item.CaliberKey1 = Convert.ToString(childElement.SelectSingleNode("CaliberKey1").InnerText);
                item.CaliberCode1 = Convert.ToString(childElement.SelectSingleNode("CaliberCode1").InnerText);
                item.CaliberCode1Name = Convert.ToString(childElement.SelectSingleNode("CaliberCode1Name").InnerText);
                item.CaliberKey2 = Convert.ToString(childElement.SelectSingleNode("CaliberKey2").InnerText);
                item.CaliberCode2 = Convert.ToString(childElement.SelectSingleNode("CaliberCode2").InnerText);
                item.CaliberCode2Name = Convert.ToString(childElement.SelectSingleNode("CaliberCode2Name").InnerText);
                item.CaliberKey3 = Convert.ToString(childElement.SelectSingleNode("CaliberKey3").InnerText);
                item.CaliberCode3 = Convert.ToString(childElement.SelectSingleNode("CaliberCode3").InnerText);
                item.CaliberCode3Name = Convert.ToString(childElement.SelectSingleNode("CaliberCode3Name").InnerText);
                // Direction and Period must parse as Int32; empty text throws FormatException.
                item.Direction = Convert.ToInt32(childElement.SelectSingleNode("Direction").InnerText);
                item.Period = Convert.ToInt32(childElement.SelectSingleNode("Period").InnerText);
                // Each of the twelve Period tags is read when present. GetXml writes only the start
                // months of each block, so absent Period tags are skipped.
                for (int i = 1; i <= 12; i++)
                {
                    // An absent or empty Period element skips that group and leaves the target
                    // group in PeriodList untouched.
                    XmlNode periodNode = childElement.SelectSingleNode("Period" + i.ToString());
                    // InnerXml is used because the element holds a group's markup rather than
                    // plain text. The cast assumes that a new row's PeriodList already holds a
                    // CtrlFactDatasTargetGroup at index i-1 for each i up to 12, and that group is
                    // filled by its own ReadXml.
                    if (periodNode != null && Convert.ToString(periodNode.InnerXml) != "")
                    {
                        ((CtrlFactDatasTargetGroup)item.PeriodList[i - 1]).ReadXml(Convert.ToString(periodNode.InnerXml));
                    }
                }
                
                // The row is added only after all its fields and groups are read, and a RowID that
                // is already present makes ReadXml throw here.
                Add(item);
                item = null;
            }
        }

        //获取同步Xml
        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            // The root is CtrlFactDatasCellDetails, with one CtrlFactDatasCellDetail element per
            // row in Values order.
            doc.LoadXml("<CtrlFactDatasCellDetails></CtrlFactDatasCellDetails>");
            XmlElement parentElement = doc.DocumentElement;
            foreach (CtrlFactDatasCellDetail item in this.Values)
            {
                XmlElement childElement = doc.CreateElement("CtrlFactDatasCellDetail");
                XmlNode childNode;

                childNode = doc.CreateElement("RowID");
                // Every string field must be non-null, since ToString is called on it.
                childNode.InnerText = item.RowID.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("ItemCode");
                childNode.InnerText = item.ItemCode.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("CaliberKey1");
                childNode.InnerText = item.CaliberKey1.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("CaliberCode1");
                childNode.InnerText = item.CaliberCode1.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("CaliberCode1Name");
                childNode.InnerText = item.CaliberCode1Name.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("CaliberKey2");
                childNode.InnerText = item.CaliberKey2.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("CaliberCode2");
                childNode.InnerText = item.CaliberCode2.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("CaliberCode2Name");
                childNode.InnerText = item.CaliberCode2Name.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("CaliberKey3");
                childNode.InnerText = item.CaliberKey3.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("CaliberCode3");
                childNode.InnerText = item.CaliberCode3.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("CaliberCode3Name");
                childNode.InnerText = item.CaliberCode3Name.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("Direction");
                childNode.InnerText = item.Direction.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("Period");
                // Period is written as its own element before the PeriodN elements, and ReadXml
                // reads it separately from them.
                childNode.InnerText = item.Period.ToString();
                childElement.AppendChild(childNode);
                childNode = null;
                
                // Writes Period blocks of 12 / Period months each, using integer division. Each
                // tag number is the block's first month, and each group comes from that month's
                // slot. Period 4 gives a step of 3, so Period1, Period4, Period7 and Period10 are
                // written from indexes 0, 3, 6 and 9. Period 5 gives a step of 2, which writes
                // Period1, Period3, Period5, Period7 and Period9. With Period 0 or less the loop
                // body never runs, so 12 / Period is never evaluated.
                for (int i = 1; i <= item.Period; i++)
                {
                    childNode = doc.CreateElement("Period" + Convert.ToString((12 / item.Period * (i - 1) + 1)));
                    // Assigning InnerXml nests the group's XML as elements instead of escaped
                    // text; malformed markup makes the assignment throw.
                    childNode.InnerXml = ((CtrlFactDatasTargetGroup)item.PeriodList[12 / item.Period * (i - 1)]).GetXml();
                    childElement.AppendChild(childNode);
                    childNode = null;
                }


                parentElement.AppendChild(childElement);
            }
            return doc.InnerXml;
        }

        //获取压缩xml
        public string GetXmlForSmall()
        {
            // Uses the same root name as GetXml, but each row is a CD element with the abbreviated
            // tags ID, IC, CK1, CC1, CK2, CC2, CK3 and CC3.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<CtrlFactDatasCellDetails></CtrlFactDatasCellDetails>");
            XmlElement parentElement = doc.DocumentElement;
            foreach (CtrlFactDatasCellDetail item in Values)
            {
                XmlElement childElement = doc.CreateElement("CD");
                XmlNode childNode;


                childNode = doc.CreateElement("ID");
                childNode.InnerText = item.RowID.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("IC");
                childNode.InnerText = item.ItemCode.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("CK1");
                childNode.InnerText = item.CaliberKey1.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("CC1");
                childNode.InnerText = item.CaliberCode1.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("CK2");
                childNode.InnerText = item.CaliberKey2.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("CC2");
                childNode.InnerText = item.CaliberCode2.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("CK3");
                childNode.InnerText = item.CaliberKey3.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("CC3");
                childNode.InnerText = item.CaliberCode3.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                // Uses the same block arithmetic as GetXml, so Period 4 gives tags P1, P4, P7 and
                // P10. Period itself is not written, so the block size shows only through which P
                // tags appear.
                for (int i = 1; i <= item.Period; i++)
                {
                    childNode = doc.CreateElement("P" + Convert.ToString((12 / item.Period * (i - 1) + 1)));
                    childNode.InnerXml = ((CtrlFactDatasTargetGroup)item.PeriodList[12 / item.Period * (i - 1)]).GetXml();
                    childElement.AppendChild(childNode);
                    childNode = null;
                }
                parentElement.AppendChild(childElement);
            }
            return doc.InnerXml;
        }
        #endregion
    }
}
