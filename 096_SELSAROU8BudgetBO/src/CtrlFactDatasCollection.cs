/*
 * Holds budget control records keyed by RowID. Each record carries an item code, a target code,
 * three caliber key/code pairs, a Period code, twelve decimal period amounts and a Stamp. A
 * Hashtable-backed dictionary serves lookup, and a parallel ArrayList fixes the order used by
 * enumeration, positional access and XML output. Add, Remove, Clear and both indexer setters
 * update the two stores together, so any new mutator must do the same. ReadXml appends records
 * parsed from the children of a root element, and GetXml writes them back in Values order,
 * emitting period amounts according to the Period code.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// 预算控制实时数集合类，必须继承string类型Hashtable类型的两个强类型化基类CollectionBase，DictionaryBase
    /// </summary>
    public class CtrlFactDatasCollection : System.Collections.DictionaryBase, IXmlSerialization
    {
        public CtrlFactDatasCollection()
        {
        }

        /// <summary>
        /// Adds item to collection
        /// </summary>
        /// <param name="obj">object to add</param>
        public void Add(CtrlFactDatas obj)
        {
            // Hashtable.Add throws ArgumentException when the RowID is already present
            // (ArgumentNullException when it is null). Because it runs before the list append, a
            // rejected record never reaches Values.
            Dictionary.Add(obj.RowID, obj);
            Values.Add(obj);
        }

        private ArrayList mValues;
        /// <summary>
        /// The list is created on first access, so every member can use it without a constructor
        /// step. It mirrors the dictionary's records in insertion order and is what enumeration,
        /// this[int] and GetXml read.
        /// </summary>
        public ArrayList Values
        {
            get
            {
                if (mValues == null)
                    mValues = new ArrayList();

                return mValues;
            }
        }

        /// <summary>
        /// Accesses users collecton by key
        /// </summary>
        public System.Collections.ICollection Keys
        {
            // These keys come from the hashtable, so their order is unrelated to the Values order.
            get { return Dictionary.Keys; }
        }

        /// <summary>
        /// Removes item from collecton
        /// </summary>
        /// <param name="objectKey">key to remove</param>
        public void Remove(string rowid)
        {
            // The record is looked up before its key is removed. For an unknown RowID the lookup
            // yields null, so no record is removed from Values and the Hashtable removal does
            // nothing.
            this.Values.Remove((CtrlFactDatas)Dictionary[rowid]);
            this.Dictionary.Remove(rowid);
        }

        /// <summary>
        /// Clears all collection
        /// </summary>
        public void Clear()
        {
            // This has the same signature as DictionaryBase.Clear, so a call made through a
            // DictionaryBase reference runs the base version, which empties only the hashtable.
            this.Dictionary.Clear();
            this.Values.Clear();
        }

        /// <summary>
        /// Checks if collection contains item
        /// </summary>
        /// <param name="objectKey">key to check</param>
        /// <returns>contains or not</returns>
        public bool Contains(string rowid)
        {
            return Dictionary.Contains(rowid);
        }

        /// <summary>
        /// Default property. Allows to access users collection
        /// by its name through this[key] instead of this["key"]
        /// </summary>
        public CtrlFactDatas this[string rowid]
        {
            get { return (CtrlFactDatas)Dictionary[rowid]; }
            set
            {
                // The old record's position is found before overwriting, so a replacement keeps
                // its place. With Values [r1, r2, r3], assigning a new record under r2's RowID
                // gives [r1, new, r3]; an unknown RowID appends the record at the end instead.
                int idx = Dictionary.Contains(rowid) ? Values.IndexOf(Dictionary[rowid]) : -1;
                Dictionary[rowid] = value;
                if (idx >= 0) Values[idx] = value; else Values.Add(value);
            }
        }

        /// <summary>
        /// Positional access reads Values, so the index must be 0 to Count-1 or
        /// ArgumentOutOfRangeException is thrown.
        /// </summary>
        public CtrlFactDatas this[int i]
        {
            get { return (CtrlFactDatas)Values[i]; }
            set
            {
                // The old record's key is dropped first, then value takes the same slot and is
                // registered under its own RowID. This lets the record at a position be swapped
                // for one with a different RowID.
                Dictionary.Remove(((CtrlFactDatas)Values[i]).RowID);
                Values[i] = value;
                Dictionary[value.RowID] = value;
            }
        }

        /// <summary>
        /// 取得集合内的记录总数
        /// </summary>
        public int Count
        {
            get
            {
                // Counted from the dictionary, which equals Values.Count as long as both stores
                // are changed only through this class.
                return Dictionary.Count;
            }
        }

        public IEnumerator GetEnumerator()
        {
            // foreach over the collection binds to this public method, so it yields CtrlFactDatas
            // items in Values order rather than the DictionaryEntry pairs of DictionaryBase.
            return Values.GetEnumerator();
        }

        /// <summary>
        /// 比较两个实时数的控制维度
        /// </summary>
        /// <param name="obj1">传入的实时数</param>
        /// <param name="obj2">需要比较的实时数</param>
        public bool CompareCtrlFactDatas(CtrlFactDatas obj1, CtrlFactDatas obj2)
        {
            // Returns true only when each of obj1's three (CaliberKey, CaliberCode) pairs equals
            // some pair of obj2 in any slot. Each branch tests one obj1 slot, and the first slot
            // without a match sets false. For example, obj1 (A,a),(B,b),(C,c) against obj2
            // (C,c),(A,a),(B,b) gives true; if obj1's second pair is (B,x), it finds no match and
            // the result is false. The check runs from obj1 to obj2 only, and string equality
            // means null matches only null.
            bool m_compareresult = true;

            if (!(obj1.CaliberKey1 == obj2.CaliberKey1 && obj1.CaliberCode1 == obj2.CaliberCode1) &&
               !(obj1.CaliberKey1 == obj2.CaliberKey2 && obj1.CaliberCode1 == obj2.CaliberCode2) &&
               !(obj1.CaliberKey1 == obj2.CaliberKey3 && obj1.CaliberCode1 == obj2.CaliberCode3))
            {
                m_compareresult = false;
            }
            else if (!(obj1.CaliberKey2 == obj2.CaliberKey1 && obj1.CaliberCode2 == obj2.CaliberCode1) &&
               !(obj1.CaliberKey2 == obj2.CaliberKey2 && obj1.CaliberCode2 == obj2.CaliberCode2) &&
               !(obj1.CaliberKey2 == obj2.CaliberKey3 && obj1.CaliberCode2 == obj2.CaliberCode3))
            {
                m_compareresult = false;
            }
            else if (!(obj1.CaliberKey3 == obj2.CaliberKey1 && obj1.CaliberCode3 == obj2.CaliberCode1) &&
               !(obj1.CaliberKey3 == obj2.CaliberKey2 && obj1.CaliberCode3 == obj2.CaliberCode2) &&
               !(obj1.CaliberKey3 == obj2.CaliberKey3 && obj1.CaliberCode3 == obj2.CaliberCode3))
            {
                m_compareresult = false;
            }
            return m_compareresult;
        }

        /// <summary>
        /// 添加处理比较的维度
        /// </summary>
        /// <param name="CaliberKey"></param>
        /// <param name="CaliberCode"></param>
        /// <param name="obj"></param>
        /// <param name="objReturn"></param>
        public void AddCtrlFactDatasForCompare(string CaliberKey, string CaliberCode, CtrlFactDatas obj1, CtrlFactDatas objReturn)
        {
            // CaliberKey and CaliberCode are copied into each slot of objReturn whose
            // same-numbered slot in obj1 holds that key. If obj1 has the key only in slot 3, only
            // objReturn's third pair changes; if obj1 has it in two slots, both are set; if none
            // match, objReturn is unchanged.
            if (obj1.CaliberKey1 == CaliberKey)
            {
                objReturn.CaliberKey1 = CaliberKey;
                objReturn.CaliberCode1 = CaliberCode;
            }
            if (obj1.CaliberKey2 == CaliberKey)
            {
                objReturn.CaliberKey2 = CaliberKey;
                objReturn.CaliberCode2 = CaliberCode;
            }
            if (obj1.CaliberKey3 == CaliberKey)
            {
                objReturn.CaliberKey3 = CaliberKey;
                objReturn.CaliberCode3 = CaliberCode;
            }
        }


        /// <summary>
        /// 读取系列化XML信息
        /// </summary>
        /// <param name="strXml"></param>
        public void ReadXml(string strXml)
        {
            XmlDocument doc = new XmlDocument();

            // LoadXml throws XmlException on malformed text before any record is added.
            doc.LoadXml(strXml);

            // Read root element
            XmlElement el = doc.DocumentElement;

            CtrlFactDatas obj;

            // Each child of the root is read as one record and appended to what the collection
            // already holds; the root's own name is not checked.
            foreach (XmlNode node in el.ChildNodes)
            {
                obj = new CtrlFactDatas();

                // RowID through Period, and Stamp, are required. SelectSingleNode returns null for
                // a missing element, so reading InnerText then throws NullReferenceException.
                obj.RowID = Convert.ToString(node.SelectSingleNode("RowID").InnerText);
                obj.ItemCode = Convert.ToString(node.SelectSingleNode("ItemCode").InnerText);
                obj.TargetCode = Convert.ToString(node.SelectSingleNode("TargetCode").InnerText);
                obj.CaliberKey1 = Convert.ToString(node.SelectSingleNode("CaliberKey1").InnerText);
                obj.CaliberCode1 = Convert.ToString(node.SelectSingleNode("CaliberCode1").InnerText);
                obj.CaliberKey2 = Convert.ToString(node.SelectSingleNode("CaliberKey2").InnerText);
                obj.CaliberCode2 = Convert.ToString(node.SelectSingleNode("CaliberCode2").InnerText);
                obj.CaliberKey3 = Convert.ToString(node.SelectSingleNode("CaliberKey3").InnerText);
                obj.CaliberCode3 = Convert.ToString(node.SelectSingleNode("CaliberCode3").InnerText);
                obj.Period = Convert.ToString(node.SelectSingleNode("Period").InnerText);
                // Period1 to Period12 are optional, because GetXml omits some of them. An absent
                // element leaves the property as the new object set it. A present one is parsed by
                // Convert.ToDecimal under the current culture, which throws FormatException on
                // non-numeric text.
                if (node.SelectSingleNode("Period1") != null)
                {
                    obj.Period1 = Convert.ToDecimal(node.SelectSingleNode("Period1").InnerText);
                }
                if (node.SelectSingleNode("Period2") != null)
                {
                    obj.Period2 = Convert.ToDecimal(node.SelectSingleNode("Period2").InnerText);
                }
                if (node.SelectSingleNode("Period3") != null)
                {
                    obj.Period3 = Convert.ToDecimal(node.SelectSingleNode("Period3").InnerText);
                }
                if (node.SelectSingleNode("Period4") != null)
                {
                    obj.Period4 = Convert.ToDecimal(node.SelectSingleNode("Period4").InnerText);
                }
                if (node.SelectSingleNode("Period5") != null)
                {
                    obj.Period5 = Convert.ToDecimal(node.SelectSingleNode("Period5").InnerText);
                }
                if (node.SelectSingleNode("Period6") != null)
                {
                    obj.Period6 = Convert.ToDecimal(node.SelectSingleNode("Period6").InnerText);
                }
                if (node.SelectSingleNode("Period7") != null)
                {
                    obj.Period7 = Convert.ToDecimal(node.SelectSingleNode("Period7").InnerText);
                }
                if (node.SelectSingleNode("Period8") != null)
                {
                    obj.Period8 = Convert.ToDecimal(node.SelectSingleNode("Period8").InnerText);
                }
                if (node.SelectSingleNode("Period9") != null)
                {
                    obj.Period9 = Convert.ToDecimal(node.SelectSingleNode("Period9").InnerText);
                }
                if (node.SelectSingleNode("Period10") != null)
                {
                    obj.Period10 = Convert.ToDecimal(node.SelectSingleNode("Period10").InnerText);
                }
                if (node.SelectSingleNode("Period11") != null)
                {
                    obj.Period11 = Convert.ToDecimal(node.SelectSingleNode("Period11").InnerText);
                }
                if (node.SelectSingleNode("Period12") != null)
                {
                    obj.Period12 = Convert.ToDecimal(node.SelectSingleNode("Period12").InnerText);
                }
                obj.Stamp = Convert.ToString(node.SelectSingleNode("Stamp").InnerText);

                // Add rejects a RowID already held, so loading the same XML twice into one
                // instance throws at the first repeated record, with the earlier records of this
                // call already added.
                Add(obj);
                obj = null;
            }
        }
        /// <summary>
        /// 返回系列化XML信息
        /// </summary>
        /// <returns></returns>
        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            // The root is named CtrlFactDatass and each record a CtrlFactDatas; ReadXml ignores
            // these names and looks only at the field element names.
            doc.LoadXml("<CtrlFactDatass></CtrlFactDatass>");
            XmlElement def = doc.DocumentElement;

            XmlElement el;
            XmlNode node;

            foreach (CtrlFactDatas obj in Values)
            {
                el = doc.CreateElement("CtrlFactDatas");

                //不能为空的字段
                node = doc.CreateElement("RowID");
                // Every field is written through ToString, so a null string field throws
                // NullReferenceException.
                node.InnerText = obj.RowID.ToString();
                el.AppendChild(node);
                node = null;
                //不能为空的字段
                node = doc.CreateElement("ItemCode");
                node.InnerText = obj.ItemCode.ToString();
                el.AppendChild(node);
                node = null;
                //不能为空的字段
                node = doc.CreateElement("TargetCode");
                node.InnerText = obj.TargetCode.ToString();
                el.AppendChild(node);
                node = null;
                //不能为空的字段
                node = doc.CreateElement("CaliberKey1");
                node.InnerText = obj.CaliberKey1.ToString();
                el.AppendChild(node);
                node = null;
                //不能为空的字段
                node = doc.CreateElement("CaliberCode1");
                node.InnerText = obj.CaliberCode1.ToString();
                el.AppendChild(node);
                node = null;
                //不能为空的字段
                node = doc.CreateElement("CaliberKey2");
                node.InnerText = obj.CaliberKey2.ToString();
                el.AppendChild(node);
                node = null;
                //不能为空的字段
                node = doc.CreateElement("CaliberCode2");
                node.InnerText = obj.CaliberCode2.ToString();
                el.AppendChild(node);
                node = null;
                //不能为空的字段
                node = doc.CreateElement("CaliberKey3");
                node.InnerText = obj.CaliberKey3.ToString();
                el.AppendChild(node);
                node = null;
                //不能为空的字段
                node = doc.CreateElement("CaliberCode3");
                node.InnerText = obj.CaliberCode3.ToString();
                el.AppendChild(node);
                node = null;
                //不能为空的字段
                node = doc.CreateElement("Period");
                node.InnerText = obj.Period.ToString();
                el.AppendChild(node);
                node = null;
                //不能为空的字段
                node = doc.CreateElement("Period1");
                // Period1 is always written; the blocks below choose the other amounts by the
                // Period code.
                node.InnerText = obj.Period1.ToString();
                el.AppendChild(node);
                node = null;

                //不能为空的字段
                if (obj.Period == "0")
                {
                    node = doc.CreateElement("Period2");
                    node.InnerText = obj.Period2.ToString();
                    el.AppendChild(node);
                    node = null;
                    node = doc.CreateElement("Period3");
                    node.InnerText = obj.Period3.ToString();
                    el.AppendChild(node);
                    node = null;
                }
                if (obj.Period != "2")
                {
                    node = doc.CreateElement("Period4");
                    node.InnerText = obj.Period4.ToString();
                    el.AppendChild(node);
                    node = null;
                }
                if (obj.Period == "0")
                {
                    node = doc.CreateElement("Period5");
                    node.InnerText = obj.Period5.ToString();
                    el.AppendChild(node);
                    node = null;
                    node = doc.CreateElement("Period6");
                    node.InnerText = obj.Period6.ToString();
                    el.AppendChild(node);
                    node = null;
                }
                if (obj.Period != "2")
                {
                    node = doc.CreateElement("Period7");
                    node.InnerText = obj.Period7.ToString();
                    el.AppendChild(node);
                    node = null;
                }
                if (obj.Period == "0")
                {
                    node = doc.CreateElement("Period8");
                    node.InnerText = obj.Period8.ToString();
                    el.AppendChild(node);
                    node = null;
                    node = doc.CreateElement("Period9");
                    node.InnerText = obj.Period9.ToString();
                    el.AppendChild(node);
                    node = null;
                }
                if (obj.Period != "2")
                {
                    node = doc.CreateElement("Period10");
                    node.InnerText = obj.Period10.ToString();
                    el.AppendChild(node);
                    node = null;
                }
                if (obj.Period == "0")
                {
                    node = doc.CreateElement("Period11");
                    node.InnerText = obj.Period11.ToString();
                    el.AppendChild(node);
                    node = null;
                    node = doc.CreateElement("Period12");
                    node.InnerText = obj.Period12.ToString();
                    el.AppendChild(node);
                    node = null;
                }
                //不能为空的字段
                node = doc.CreateElement("Stamp");
                node.InnerText = obj.Stamp.ToString();
                el.AppendChild(node);
                node = null;


                def.AppendChild(el);
            }
            // InnerXml returns the document without an XML declaration, in the shape ReadXml
            // parses.
            return doc.InnerXml;
        }
    }
}
