/*
 * Keeps SubjectContradistinguish_Master objects in two places: a keyed store indexed by each
 * object's Key and an ArrayList in insertion order. It also converts the set to and from XML. Add,
 * Remove, Clear and the string indexer's setter change both stores together. Enumeration follows
 * list order, and lookup by key uses the keyed store. ReadXml builds one object per child element
 * from sixteen named fields and appends it without clearing existing entries. GetXml writes the
 * same sixteen fields for every entry, so its output can be read back.
 */
using System;
using System.Collections;
using System.Xml;


namespace SELSARO.U8.Budget.BO {
	/// <summary>
	/// SubjectContradistinguish_MasterCollection
	/// </summary>
	public class SubjectContradistinguish_MasterCollection : DictionaryBase,IXmlSerialization {
		/// <summary>
		/// Created lazily by the Values getter. Access it through Values, never through this field
		/// directly.
		/// </summary>
		private ArrayList mValues;

        public SubjectContradistinguish_MasterCollection()
        {
        }


		public	void Add(SubjectContradistinguish_Master obj)
		{
			// The key comes from obj.Key. The keyed store is written first, so a duplicate or null
			// key throws before the list changes and both stores keep the same entries.
			Dictionary.Add(obj.Key,obj);
			Values.Add(obj);
        }

        public ArrayList Values
		{
			get
			{
				if(mValues == null)
                {
					mValues = new ArrayList();
                }
				return mValues;
			}
		}

        public ICollection Keys
		{
			get
			{
				return Dictionary.Keys;
			}
        }

        public void Remove(string key)
		{
            // The object is fetched before its key is removed, because afterwards the lookup would
            // give null. For an unknown key nothing is removed from the list.
            Values.Remove((SubjectContradistinguish_Master)Dictionary[key]);
			Dictionary.Remove(key);
        }

        public new void Clear()
		{
			// Both stores are emptied, so the later Count and enumeration agree at zero.
			Dictionary.Clear();
			Values.Clear();
        }

        public bool Contains(string key)
		{
			return Dictionary.Contains(key);
		}

        /// <summary>
        /// The setter writes to both stores; a replaced entry keeps its place in Values and a new
        /// entry is appended.
        /// </summary>
        public SubjectContradistinguish_Master this[string key] 
		{
			get
			{
				return (SubjectContradistinguish_Master)Dictionary[key];
			}
			set
			{
				// Example: if key "K1" is at list position 0, assigning this["K1"] replaces
				// position 0 in place. A key not yet present is appended, so enumeration order is
				// kept.
				int i = Dictionary.Contains(key) ? Values.IndexOf(Dictionary[key]) : -1;
				Dictionary[key] = value;
				if (i >= 0) Values[i] = value; else Values.Add(value);
			}
        }      

        /// <summary>
        /// This counts keyed entries, which match Values.Count.
        /// </summary>
        public new int Count 
		{
			get 
			{
				return Dictionary.Count;
			}
        }
        /// <summary>
		/// 对集合中的对象进行遍历
		/// </summary>
		/// <returns>枚举器</returns>
		public new IEnumerator GetEnumerator()
		{
			// Yields the stored objects in insertion order, not key/value entries.
			return Values.GetEnumerator();
		}


        public void ReadXml(string strXml)
        {
            XmlDocument xml = new XmlDocument();
            // A null resolver stops external resources in the input from being fetched during
            // loading.
            xml.XmlResolver = null;
            xml.LoadXml(strXml);
            XmlElement xn = xml.DocumentElement;
            // Each child of the root is one record. If any of the sixteen named child elements is
            // missing, SelectSingleNode returns null and reading InnerText throws.
            foreach(XmlNode node in xn.ChildNodes)
            {
                SubjectContradistinguish_Master subjectContradistinguish_Master = new SubjectContradistinguish_Master();
                subjectContradistinguish_Master.ID = Convert.ToString(node.SelectSingleNode("ID").InnerText);
                subjectContradistinguish_Master.AccountID = Convert.ToString(node.SelectSingleNode("AccountID").InnerText);
                subjectContradistinguish_Master.ItemCode = Convert.ToString(node.SelectSingleNode("ItemCode").InnerText);
                subjectContradistinguish_Master.TargetGroup = Convert.ToString(node.SelectSingleNode("TargetGroup").InnerText);
                subjectContradistinguish_Master.SubjectCode = Convert.ToString(node.SelectSingleNode("SubjectCode").InnerText);
                subjectContradistinguish_Master.CaliberType1 = Convert.ToString(node.SelectSingleNode("CaliberType1").InnerText);
                subjectContradistinguish_Master.CaliberCode1 = Convert.ToString(node.SelectSingleNode("CaliberCode1").InnerText);
                subjectContradistinguish_Master.CaliberType2 = Convert.ToString(node.SelectSingleNode("CaliberType2").InnerText);
                subjectContradistinguish_Master.CaliberCode2 = Convert.ToString(node.SelectSingleNode("CaliberCode2").InnerText);
                subjectContradistinguish_Master.CaliberType3 = Convert.ToString(node.SelectSingleNode("CaliberType3").InnerText);
                subjectContradistinguish_Master.CaliberCode3 = Convert.ToString(node.SelectSingleNode("CaliberCode3").InnerText);
                // CtrlDirection and CtrlDataType are parsed with Convert.ToInt32. For example, "1"
                // becomes 1, while empty or non-numeric text throws FormatException and a value
                // beyond int range throws OverflowException.
                subjectContradistinguish_Master.CtrlDirection= Convert.ToInt32(node.SelectSingleNode("CtrlDirection").InnerText);
                subjectContradistinguish_Master.CtrlDataType = Convert.ToInt32(node.SelectSingleNode("CtrlDataType").InnerText);
                subjectContradistinguish_Master.CalcOperator=Convert.ToString(node.SelectSingleNode("CalcOperator").InnerText);
                subjectContradistinguish_Master.Explain = Convert.ToString(node.SelectSingleNode("Explain").InnerText);
                subjectContradistinguish_Master.Stamp = Convert.ToString(node.SelectSingleNode("Stamp").InnerText);

                // A key already present makes Add throw. Records added earlier in the same read
                // remain in the collection.
                this.Add(subjectContradistinguish_Master);
                subjectContradistinguish_Master = null;
            }
        }
        public string GetXml()
        {
           XmlDocument xml = new XmlDocument();
           // The root element is SubjectContradistinguish_Masters, and each entry becomes one
           // SubjectContradistinguish_Master child.
           xml.LoadXml("<SubjectContradistinguish_Masters></SubjectContradistinguish_Masters>");
           XmlElement xn = xml.DocumentElement;

           foreach(SubjectContradistinguish_Master subjectContradistinguish_Master in Values)
           {
               XmlElement xe1 = xml.CreateElement("SubjectContradistinguish_Master");
               XmlNode xe = xml.CreateElement("ID");
               // Each field is written with ToString, so a null string property throws and stops
               // the whole serialisation.
               xe.InnerText = subjectContradistinguish_Master.ID.ToString();
               xe1.AppendChild(xe);
               xe = null;

               xe = xml.CreateElement("AccountID");
               xe.InnerText = subjectContradistinguish_Master.AccountID.ToString();
               xe1.AppendChild(xe);
               xe = null;

               xe = xml.CreateElement("ItemCode");
               xe.InnerText = subjectContradistinguish_Master.ItemCode.ToString();
               xe1.AppendChild(xe);
               xe = null;

               xe = xml.CreateElement("TargetGroup");
               xe.InnerText = subjectContradistinguish_Master.TargetGroup.ToString();
               xe1.AppendChild(xe);
               xe = null;

               xe = xml.CreateElement("SubjectCode");
               xe.InnerText = subjectContradistinguish_Master.SubjectCode.ToString();
               xe1.AppendChild(xe);
               xe = null;

               xe = xml.CreateElement("CaliberType1");
               xe.InnerText = subjectContradistinguish_Master.CaliberType1.ToString();
               xe1.AppendChild(xe);
               xe = null;

               xe = xml.CreateElement("CaliberCode1");
               xe.InnerText = subjectContradistinguish_Master.CaliberCode1.ToString();
               xe1.AppendChild(xe);
               xe = null;

               xe = xml.CreateElement("CaliberType2");
               xe.InnerText = subjectContradistinguish_Master.CaliberType2.ToString();
               xe1.AppendChild(xe);
               xe = null;

               xe = xml.CreateElement("CaliberCode2");
                xe.InnerText = subjectContradistinguish_Master.CaliberCode2.ToString();
               xe1.AppendChild(xe);
               xe = null;

               xe = xml.CreateElement("CaliberType3");
                xe.InnerText = subjectContradistinguish_Master.CaliberType3.ToString();
               xe1.AppendChild(xe);
               xe = null;

               xe = xml.CreateElement("CaliberCode3");
                xe.InnerText = subjectContradistinguish_Master.CaliberCode3.ToString();
               xe1.AppendChild(xe);
               xe = null;

               // The direction is written as text, and ReadXml turns it back into a number with
               // Convert.ToInt32.
               xe = xml.CreateElement("CtrlDirection");
               xe.InnerText = subjectContradistinguish_Master.CtrlDirection.ToString();
               xe1.AppendChild(xe);
               xe = null;

               // Explain, CalcOperator and CtrlDataType are written in a different order from the
               // one ReadXml uses. ReadXml finds children by name, so the order does not affect
               // reading back.
               xe = xml.CreateElement("Explain");
               xe.InnerText = subjectContradistinguish_Master.Explain.ToString();
               xe1.AppendChild(xe);
               xe = null;

               xe = xml.CreateElement("CalcOperator");
               xe.InnerText = subjectContradistinguish_Master.CalcOperator.ToString();
               xe1.AppendChild(xe);
               xe = null;

               xe = xml.CreateElement("CtrlDataType");
               xe.InnerText = subjectContradistinguish_Master.CtrlDataType.ToString() ;
               xe1.AppendChild(xe);
               xe = null;

               xe = xml.CreateElement("Stamp");
               xe.InnerText = subjectContradistinguish_Master.Stamp.ToString();
               xe1.AppendChild(xe);
               xe = null;
               // The record element is attached only after all its fields are built, so the root
               // receives complete records.
               xn.AppendChild(xe1);

           }
            // Returns the markup without an XML declaration. An empty collection gives just the
            // empty root element.
            return xml.InnerXml;
        }
        

	}
}
