/*
 * Holds caliber group master records keyed by Code, matched with exact case, in a DictionaryBase
 * hashtable, with a Values list beside it that keeps insertion order. Add, Remove, Clear and the
 * indexer update both stores together. Count and Keys read the dictionary, while enumeration and
 * both XML writers walk Values. ReadXml appends records parsed from an XML string, GetXml writes
 * every field back under the same element names, and GetXmlOnly writes a reduced form with only
 * Code, Name and Stamp.
 */
using System;using System.Collections;using System.Xml;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
    /// CtrlRulesCaliberGroup_MasterCollection
	/// </summary>
	public class CtrlRulesCaliberGroup_MasterCollection:DictionaryBase,IXmlSerialization
	{
		/// <summary>
		/// Created on first use by Values and handed out live, so editing the list directly puts it
		/// out of step with the dictionary.
		/// </summary>
		private ArrayList mValues;
		public CtrlRulesCaliberGroup_MasterCollection()
		{			
		}

		public void Add(CtrlRulesCaliberGroup_Master obj)
		{
			// A repeated Code throws ArgumentException from Dictionary.Add before the append to
			// Values, so neither store changes.
			this.Dictionary.Add(obj.Code, obj);
			this.Values.Add(obj);
		}
		public ArrayList Values
		{
			get
			{
				if(this.mValues==null)
				{
					this.mValues=new ArrayList();
				}
				return this.mValues;
			}
		}
		public ICollection Keys
		{
			get 
			{ 
				return this.Dictionary.Keys;
			}
		}
		public void Remove(string code)
		{
			// For an absent code the lookup is null, so neither store changes unless Values holds
			// a null.
			this.Values.Remove((CtrlRulesCaliberGroup_Master)this.Dictionary[code]);
			this.Dictionary.Remove(code);
		}
		public void Clear()
		{
			this.Dictionary.Clear();
			this.Values.Clear();
		}
		public bool Contains(string code)
		{
			return this.Dictionary.Contains(code);
		}
		/// <summary>
		/// Set writes both the dictionary and Values, replacing an existing entry in place.
		/// </summary>
		public CtrlRulesCaliberGroup_Master this[string code]
		{
			get
			{
				return (CtrlRulesCaliberGroup_Master)this.Dictionary[code];
			}
			set
			{
				// Example: with codes A, B and C added in order, setting this["B"] replaces
				// position 1 of Values, and setting this["D"] appends at position 3.
				int i = this.Dictionary.Contains(code) ? this.Values.IndexOf(this.Dictionary[code]) : -1;
				this.Dictionary[code]= value;
				if(i >= 0) this.Values[i] = value; else this.Values.Add(value);
			}
		}			
		public int Count
		{
			get
			{
				return this.Dictionary.Count;
			}
		}
		public IEnumerator GetEnumerator()
		{
			return this.Values.GetEnumerator();
		}

		#region IXmlSerialization 成员 	
		/// <summary>
		/// Each child element needs Code, Name, CaliberKey1..3 and Stamp. A missing one throws
		/// NullReferenceException. CaliberName1..3 are read when present.
		/// </summary>
		public void ReadXml(string strXml)
		{
			XmlDocument xmlDoc= new XmlDocument();
			// With no resolver, external DTDs or entities that the input names are not fetched.
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(strXml);
			XmlElement ele=xmlDoc.DocumentElement;
						
			CtrlRulesCaliberGroup_Master obj;
			// Nothing is cleared first, so parsed records are added after any existing ones. A
			// repeated Code stops the read with ArgumentException, and the records added before it
			// stay.
			foreach(XmlNode childNode in ele.ChildNodes)
			{
				obj = new CtrlRulesCaliberGroup_Master();
				obj.Code = System.Convert.ToString(childNode.SelectSingleNode("Code").InnerText);
				obj.Name = System.Convert.ToString(childNode.SelectSingleNode("Name").InnerText);
				obj.CaliberKey1 = System.Convert.ToString(childNode.SelectSingleNode("CaliberKey1").InnerText);
				obj.CaliberKey2 = System.Convert.ToString(childNode.SelectSingleNode("CaliberKey2").InnerText);
				obj.CaliberKey3 = System.Convert.ToString(childNode.SelectSingleNode("CaliberKey3").InnerText);
				// When a CaliberName element is absent, the property keeps the value the new
				// object starts with.
				if (childNode.SelectSingleNode("CaliberName1") != null) obj.CaliberName1 = childNode.SelectSingleNode("CaliberName1").InnerText;
				if (childNode.SelectSingleNode("CaliberName2") != null) obj.CaliberName2 = childNode.SelectSingleNode("CaliberName2").InnerText;
				if (childNode.SelectSingleNode("CaliberName3") != null) obj.CaliberName3 = childNode.SelectSingleNode("CaliberName3").InnerText;
				obj.Stamp = System.Convert.ToString(childNode.SelectSingleNode("Stamp").InnerText);
				this.Add(obj);
				obj=null;
			}
		}
		public string GetXml()
		{
			XmlDocument xmlDoc= new XmlDocument();
			xmlDoc.LoadXml("<CtrlRulesCaliberGroup_Masters></CtrlRulesCaliberGroup_Masters>");
			XmlElement root = xmlDoc.DocumentElement;
            XmlElement CtrlRulesCaliberGroup_MasterXmlElement;
			XmlNode nd;
			// Output follows Values order, and the element names match what ReadXml looks for, so
			// the output reads back.
			foreach(CtrlRulesCaliberGroup_Master obj in this.Values)
			{
				CtrlRulesCaliberGroup_MasterXmlElement= xmlDoc.CreateElement("CtrlRulesCaliberGroup_Master");
				
				nd = xmlDoc.CreateElement("Code");
				nd.InnerText= obj.Code.ToString();
				CtrlRulesCaliberGroup_MasterXmlElement.AppendChild(nd);
				nd = null;
				
				nd = xmlDoc.CreateElement("Name");
				nd.InnerText= obj.Name.ToString();
				CtrlRulesCaliberGroup_MasterXmlElement.AppendChild(nd);
				nd = null;
				
				nd = xmlDoc.CreateElement("CaliberKey1");
				nd.InnerText= obj.CaliberKey1.ToString();
				CtrlRulesCaliberGroup_MasterXmlElement.AppendChild(nd);
				nd = null;

                nd = xmlDoc.CreateElement("CaliberName1");
                // ToString is called on every field, including the CaliberName ones that ReadXml
                // may leave unset, so any null field throws NullReferenceException.
                nd.InnerText = obj.CaliberName1.ToString();
                CtrlRulesCaliberGroup_MasterXmlElement.AppendChild(nd);
                nd = null;
				
				nd = xmlDoc.CreateElement("CaliberKey2");
				nd.InnerText= obj.CaliberKey2.ToString();
				CtrlRulesCaliberGroup_MasterXmlElement.AppendChild(nd);
				nd = null;

                nd = xmlDoc.CreateElement("CaliberName2");
                nd.InnerText = obj.CaliberName2.ToString();
                CtrlRulesCaliberGroup_MasterXmlElement.AppendChild(nd);
                nd = null;
				
				nd = xmlDoc.CreateElement("CaliberKey3");
				nd.InnerText= obj.CaliberKey3.ToString();
				CtrlRulesCaliberGroup_MasterXmlElement.AppendChild(nd);
				nd = null;

                nd = xmlDoc.CreateElement("CaliberName3");
                nd.InnerText = obj.CaliberName3.ToString();
                CtrlRulesCaliberGroup_MasterXmlElement.AppendChild(nd);
                nd = null;
				
				nd = xmlDoc.CreateElement("Stamp");
				nd.InnerText= obj.Stamp.ToString();
				CtrlRulesCaliberGroup_MasterXmlElement.AppendChild(nd);
				nd = null;
				
				root.AppendChild(CtrlRulesCaliberGroup_MasterXmlElement);
				CtrlRulesCaliberGroup_MasterXmlElement = null;
			}
			// InnerXml returns the markup with no XML declaration.
			return xmlDoc.InnerXml;
		}
        /// <summary>
        /// Uses the same root and record element names as GetXml but writes only Code, Name and
        /// Stamp. The output lacks CaliberKey1..3, which ReadXml requires, so it cannot be passed
        /// back to ReadXml.
        /// </summary>
        public string GetXmlOnly()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<CtrlRulesCaliberGroup_Masters></CtrlRulesCaliberGroup_Masters>");
            XmlElement root = xmlDoc.DocumentElement;
            XmlElement CtrlRulesCaliberGroup_MasterXmlElement;
            XmlNode nd;
            foreach (CtrlRulesCaliberGroup_Master obj in this.Values)
            {
                CtrlRulesCaliberGroup_MasterXmlElement = xmlDoc.CreateElement("CtrlRulesCaliberGroup_Master");

                nd = xmlDoc.CreateElement("Code");
                nd.InnerText = obj.Code.ToString();
                CtrlRulesCaliberGroup_MasterXmlElement.AppendChild(nd);
                nd = null;

                nd = xmlDoc.CreateElement("Name");
                nd.InnerText = obj.Name.ToString();
                CtrlRulesCaliberGroup_MasterXmlElement.AppendChild(nd);
                nd = null;

                nd = xmlDoc.CreateElement("Stamp");
                nd.InnerText = obj.Stamp.ToString();
                CtrlRulesCaliberGroup_MasterXmlElement.AppendChild(nd);
                nd = null;

                root.AppendChild(CtrlRulesCaliberGroup_MasterXmlElement);
                CtrlRulesCaliberGroup_MasterXmlElement = null;
            }
            return xmlDoc.InnerXml;
        }
		#endregion 
	}
}
