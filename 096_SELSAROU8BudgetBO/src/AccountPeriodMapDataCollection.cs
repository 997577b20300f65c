/*
 * Keeps mappings between budget accounting periods and control accounting periods. Each mapping is
 * stored twice: in the inherited hashtable under a composite key built from six of its fields, and
 * in the Values list in insertion order. Add, Remove, Clear and the string indexer update both
 * stores together. Count and Keys read the hashtable, while positional indexing, enumeration, XML
 * output and every lookup method read Values. ReadXml turns each child of the root element into
 * one record through Add, and GetXml writes Values back in the same element layout. The lookups
 * scan Values in order and match on the account IDs plus a year, a period or a control date range.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// 预算会计期间和控制会计期间的映射集合。
    /// </summary>
    public class AccountPeriodMapDataCollection : DictionaryBase,IXmlSerialization
    {
        /// <summary>
        /// Insertion-ordered list of the stored items, created on first use by the Values getter;
        /// the hashtable itself keeps no order.
        /// </summary>
        private ArrayList mValues;

        public AccountPeriodMapDataCollection()
        {
        }

        public void Add(AccountPeriodMapData obj)
        {
            // The key joins BGAccID, BGYear, BGPeriod, CtrlAccID, CtrlYear and CtrlPeriod, each
            // followed by '#'. For example, accounts "A" and "B" with years 1 and 1 and periods 3
            // and 4 give "A#1#3#B#1#4#". The date fields are not part of the key, so two records
            // that differ only in dates collide. A duplicate key makes Dictionary.Add throw before
            // Values is touched, so both stores stay equal.
            Dictionary.Add(obj.BGAccID + "#" + obj.BGYear + "#" + obj.BGPeriod + "#"
                + obj.CtrlAccID + "#" + obj.CtrlYear + "#" + obj.CtrlPeriod + "#", obj);
            Values.Add(obj);
        }

        /// <summary>
        /// The getter never returns null. Changes made through the returned list are not mirrored
        /// in the hashtable, so Count and the string indexer only see items added through this
        /// class.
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
        /// The item is looked up before its key is deleted, because Values.Remove needs the object.
        /// For an absent key the lookup yields null, so neither store changes, provided Values
        /// holds no null entries.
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
        /// The getter returns null for an unknown key. The setter stores value under the given key
        /// as it is, without rebuilding the key from the value's fields.
        /// </summary>
        public AccountPeriodMapData this[string key]
        {
            get
            {
                return ((AccountPeriodMapData)Dictionary[key]);
            }
            set
            {
                // IndexOf must run before the hashtable entry is overwritten, because it searches
                // for the old object. A result of -1 marks a new key, which is then appended.
                int i = Dictionary.Contains(key) ? Values.IndexOf(Dictionary[key]) : -1;
                Dictionary[key] = value;
                if (i >= 0) Values[i] = value; else Values.Add(value);
            }
        }

        /// <summary>
        /// Positional access reads Values, so the index follows insertion order and throws
        /// ArgumentOutOfRangeException outside 0 to Count-1.
        /// </summary>
        public AccountPeriodMapData this[int index]
        {
            get
            {
                return
                ((AccountPeriodMapData)Values[index]);
            }
        }

        /// <summary>
        /// Counts hashtable entries, which equals Values.Count as long as both are changed only
        /// through this class.
        /// </summary>
        public int Count
        {
            get
            {
                return Dictionary.Count;
            }
        }

        /// <summary>
        /// This method hides the inherited one, so foreach over the collection yields
        /// AccountPeriodMapData items in insertion order rather than DictionaryEntry pairs.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return Values.GetEnumerator();
        }

        #region IXmlSerialization 成员
        //读取xml
        public void ReadXml(string strXml)
        {
            // LoadXml throws XmlException on malformed input before any record is added.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            XmlElement parentElement = doc.DocumentElement;
            
            // Every child of the root is one record and needs all ten named child elements. A
            // missing one makes SelectSingleNode return null, and reading its InnerText throws.
            // Records are appended to the existing contents, so records added before a failure
            // remain.
            foreach (XmlNode childElement in parentElement.ChildNodes)
            {
                AccountPeriodMapData item = new AccountPeriodMapData();
                item.BGAccID = Convert.ToString(childElement.SelectSingleNode("BGAccID").InnerText);
                // BGYear and CtrlYear must fit an Int16, and BGPeriod and CtrlPeriod must fit a
                // byte (0 to 255). Larger values throw OverflowException, and empty text throws
                // FormatException.
                item.BGYear = Convert.ToInt16(childElement.SelectSingleNode("BGYear").InnerText);
                item.BGPeriod = Convert.ToByte(childElement.SelectSingleNode("BGPeriod").InnerText);
                // Begin and end dates are kept as text here; only the date-based lookups parse
                // them with Convert.ToDateTime.
                item.BGDateBegin = childElement.SelectSingleNode("BGDateBegin").InnerText;
                item.BGDateEnd = childElement.SelectSingleNode("BGDateEnd").InnerText;
                item.CtrlAccID = Convert.ToString(childElement.SelectSingleNode("CtrlAccID").InnerText);
                item.CtrlYear = Convert.ToInt16(childElement.SelectSingleNode("CtrlYear").InnerText);
                item.CtrlPeriod = Convert.ToByte(childElement.SelectSingleNode("CtrlPeriod").InnerText);
                item.CtrlDateBegin = childElement.SelectSingleNode("CtrlDateBegin").InnerText;
                item.CtrlDateEnd = childElement.SelectSingleNode("CtrlDateEnd").InnerText;

                // Add rebuilds the composite key, so a record that repeats an existing key makes
                // ReadXml throw.
                Add(item);
                item = null;
            }
        }

        //获取同步Xml
        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            // The output root is AccountPeriodMapDatas, with one AccountPeriodMapData element per
            // item in Values order. It uses the element names ReadXml looks up, so the string can
            // be read back by ReadXml.
            doc.LoadXml("<AccountPeriodMapDatas></AccountPeriodMapDatas>");
            XmlElement parentElement = doc.DocumentElement;
            foreach (AccountPeriodMapData item in Values)
            {
                XmlElement childElement = doc.CreateElement("AccountPeriodMapData");
                XmlNode childNode;

                childNode = doc.CreateElement("BGAccID");
                // Every string field must be non-null, since ToString is called on it. Setting
                // InnerText escapes XML special characters.
                childNode.InnerText = item.BGAccID.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("BGYear");
                childNode.InnerText = item.BGYear.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("BGPeriod");
                childNode.InnerText = item.BGPeriod.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("BGDateBegin");
                childNode.InnerText = item.BGDateBegin.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("BGDateEnd");
                childNode.InnerText = item.BGDateEnd.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("CtrlAccID");
                childNode.InnerText = item.CtrlAccID.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("CtrlYear");
                childNode.InnerText = item.CtrlYear.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("CtrlPeriod");
                childNode.InnerText = item.CtrlPeriod.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("CtrlDateBegin");
                childNode.InnerText = item.CtrlDateBegin.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                childNode = doc.CreateElement("CtrlDateEnd");
                childNode.InnerText = item.CtrlDateEnd.ToString();
                childElement.AppendChild(childNode);
                childNode = null;

                parentElement.AppendChild(childElement);
            }
            // InnerXml returns the markup without an XML declaration.
            return doc.InnerXml;
        }

        #region AccountPeriodMap Method
        /// <summary>
        /// 取得当前预算会计帐号对应控制会计期间所在的映射数据。根据预算会计帐号+控制会计期间
        /// </summary>
        /// <param name="budgetAccID">预算会计帐号</param>
        /// <param name="ctrlAccID">控制会计帐号</param>
        /// <param name="ctrlDate">控制会计日期</param>
        /// <returns>AccountPeriodMapData</returns>
        public AccountPeriodMapData GetAccountPeriodMap(string budgetAccID, string ctrlAccID, string ctrlDate)
        {
            // Dates are parsed only for items whose two account IDs match, because && stops at the
            // first false test. The range is inclusive at both ends. An unparsable date string
            // throws FormatException, and null is returned when nothing matches.
            foreach(AccountPeriodMapData item in Values)
            {
                // Matches by the control date range. Dates are parsed on
                // every pass with the current culture, and the first match in insertion order
                // wins.
                if(item.BGAccID==budgetAccID && item.CtrlAccID==ctrlAccID && Convert.ToDateTime(ctrlDate)>=Convert.ToDateTime(item.CtrlDateBegin) && Convert.ToDateTime(ctrlDate)<=Convert.ToDateTime(item.CtrlDateEnd))
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// 取得当前预算会计帐号对应预算会计期间所在的映射数据。根据预算会计帐号+预算年+预算期间
        /// </summary>
        /// <param name="budgetAccID">预算会计帐号</param>
        /// <param name="ctrlAccID">控制会计帐号</param>
        /// <param name="budgetYear">预算年</param>
        /// <param name="budgetPeriod">预算期间</param>
        /// <returns>AccountPeriodMapData</returns>
        public AccountPeriodMapData GetAccountPeriodMap(string budgetAccID, string ctrlAccID, int budgetYear, int budgetPeriod)
        {
            // Requires an exact match on both accounts, the budget year and the budget period; the
            // short and byte fields widen to int for the comparison. Returns the first match in
            // Values order, or null.
            foreach (AccountPeriodMapData item in Values)
            {
                if (item.BGAccID == budgetAccID && item.CtrlAccID == ctrlAccID && item.BGPeriod==budgetPeriod && item.BGYear == budgetYear)
                {
                    return item;
                }
            }

            return null;
        }
        /// <summary>
        /// 根据预算年取得年对应的所有期间的映射关系，采用范围采集。
        /// </summary>
        public AccountPeriodMapDataCollection GetAccountPeriodMaps(string budgetAccID, string ctrlAccID, int budgetYear)
        {
            // The result is a new collection holding the same item objects in Values order, and it
            // is empty rather than null when nothing matches. Keys are already unique in this
            // collection, so re-adding the items to the result cannot collide.
            AccountPeriodMapDataCollection result=new AccountPeriodMapDataCollection ();
            foreach (AccountPeriodMapData item in Values)
            {
                if (item.BGAccID == budgetAccID && item.CtrlAccID == ctrlAccID && item.BGYear == budgetYear)
                {
                    result.Add (item);
                }
            }

            return result;
        }
        /// <summary>
        /// 获取第一个日期最靠近的映射关系。
        /// </summary>
        public AccountPeriodMapData GetFirstAccountPeriodMap(string budgetAccID, string ctrlAccID)
        {
            // Picks the item with the earliest CtrlDateBegin among those matching both accounts,
            // and returns null if none match. The strict > keeps the first-seen item on ties. For
            // example, if matches X, Y and Z appear in that order and Y and Z share the earliest
            // begin, Y replaces X, Z does not replace Y, and Y is returned.
            AccountPeriodMapData result=null;
            foreach (AccountPeriodMapData item in Values)
            {
                if (item.BGAccID == budgetAccID && item.CtrlAccID == ctrlAccID)
                {
                    if (result == null)
                        result = item;
                    else if(Convert.ToDateTime(result.CtrlDateBegin)>Convert.ToDateTime(item.CtrlDateBegin))
                        result = item;
                }
            }

            return result;
        }
        /// <summary>
        /// 获取某一预算年和预算会计号对应的控制会计年集合。
        /// </summary>
        public ArrayList GetCtrlYears(string budgetAccID, string ctrlAccID, int budgetYear)
        {
            // Collects the distinct CtrlYear values as boxed Int16 in first-seen order. Contains
            // works because each boxed short is compared by value. An empty list is returned when
            // nothing matches.
            ArrayList result = new ArrayList();
            foreach (AccountPeriodMapData item in Values)
            {
                if (item.BGAccID == budgetAccID && item.CtrlAccID == ctrlAccID && item.BGYear==budgetYear)
                {
                    if(!result.Contains(item.CtrlYear))
                        result.Add(item.CtrlYear);
                }
            }

            return result;
        }
        /// <summary>
        /// 获取控制会计帐号某一日期的所有对应预算会计账是由于到多导致返回集合。
        /// </summary>
        public AccountPeriodMapDataCollection GetAccountPeriodMaps(string ctrlAccID, string ctrlDate)
        {
            // Returns a new collection of the same item objects in Values order, empty when
            // nothing matches; both ends of the date range are inclusive.
            AccountPeriodMapDataCollection result = new AccountPeriodMapDataCollection ();
            foreach (AccountPeriodMapData item in Values)
            {
                // Filters only on the control account, so one control date can return several
                // budget-account mappings. It tests against the control date range.
                if (item.CtrlAccID == ctrlAccID && Convert.ToDateTime(ctrlDate) >= Convert.ToDateTime(item.CtrlDateBegin) && Convert.ToDateTime(ctrlDate) <= Convert.ToDateTime(item.CtrlDateEnd))
                {
                    result.Add (item);
                }
            }

            return result;
        }
        #endregion

        #endregion
    }
}
