/*
 * Holds subject contradistinguish records keyed by their ID string in a DictionaryBase hashtable,
 * with a Values list beside it that keeps insertion order. Add, Remove, Clear and the indexer
 * change both stores together, so the two hold the same records as long as callers use these
 * members. Count and Keys read the dictionary, while enumeration and GetXml walk Values. ReadXml
 * appends records parsed from XML. GetXml writes them back under the element names ReadXml
 * searches for, so its output can be read in again.
 */
using System;using System.Collections;using System.Xml;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
    /// SubjectContradistinguishCollection
	/// </summary>
	public class SubjectContradistinguishCollection:DictionaryBase,IXmlSerialization
	{
		/// <summary>
		/// Created on first use by the Values getter and handed out live, so adding or removing
		/// through the list itself would leave Dictionary out of step.
		/// </summary>
		private ArrayList mValues;
		public SubjectContradistinguishCollection()
		{			
		}

		public void Add(SubjectContradistinguish obj)
		{
			// A null ID throws ArgumentNullException and a repeated ID throws ArgumentException,
			// both before Values is changed.
			this.Dictionary.Add(obj.ID, obj);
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
		public void Remove(string ID)
		{
			// Reads the record before its key is removed. An absent ID yields null, so neither
			// store changes unless Values holds a null; a null ID throws ArgumentNullException
			// from the hashtable.
			this.Values.Remove((SubjectContradistinguish)this.Dictionary[ID]);
			this.Dictionary.Remove(ID);
		}
		public void Clear()
		{
			this.Dictionary.Clear();
			this.Values.Clear();
		}
		public bool Contains(string ID)
		{
			return this.Dictionary.Contains(ID);
		}
		/// <summary>
		/// Set replaces the entry in Values at its position, or appends a new ID.
		/// </summary>
		public SubjectContradistinguish this[string ID]
		{
			get
			{
				// Returns null for an ID that is not present rather than throwing.
				return (SubjectContradistinguish)this.Dictionary[ID];
			}
			set
			{
				// Example: with IDs "A" and "B" added in that order, setting this["A"] overwrites
				// position 0, and setting this["C"] appends at position 2.
				int i = this.Dictionary.Contains(ID) ? this.Values.IndexOf(this.Dictionary[ID]) : -1;
				this.Dictionary[ID]= value;
				if (i >= 0) this.Values[i] = value; else this.Values.Add(value);
			}
		}			
		public int Count
		{
			get
			{
				// Taken from the dictionary, so it matches Values.Count as long as both are
				// changed only through this class.
				return this.Dictionary.Count;
			}
		}
		public IEnumerator GetEnumerator()
		{
			return this.Values.GetEnumerator();
		}

		#region IXmlSerialization 成员 	
		/// <summary>
		/// Each child element needs every element read below. A missing one throws
		/// NullReferenceException, and entries already read stay added. The name fields
		/// (SubjectName, CaliberName1..3) are read when present.
		/// </summary>
		public void ReadXml(string strXml)
		{
			XmlDocument xmlDoc= new XmlDocument();
			// With no resolver, external DTDs or entities that the input names are not fetched.
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(strXml);
			XmlElement ele=xmlDoc.DocumentElement;
						
			SubjectContradistinguish obj;
			// Records are added after any already present, because the collection is not cleared
			// first. Reading the same XML twice therefore fails with ArgumentException at the
			// first repeated ID.
			foreach(XmlNode childNode in ele.ChildNodes)
			{
				obj = new SubjectContradistinguish();
				obj.AccountID = System.Convert.ToString(childNode.SelectSingleNode("AccountID").InnerText);
                obj.ItemCode = System.Convert.ToString(childNode.SelectSingleNode("ItemCode").InnerText);
                obj.ID = System.Convert.ToString(childNode.SelectSingleNode("ID").InnerText);
				obj.SubjectCode = System.Convert.ToString(childNode.SelectSingleNode("SubjectCode").InnerText);
				// When SubjectName or a CaliberName element is missing, the property keeps the
				// value the new object starts with.
				if (childNode.SelectSingleNode("SubjectName") != null) obj.SubjectName = childNode.SelectSingleNode("SubjectName").InnerText;
				if (childNode.SelectSingleNode("CaliberName1") != null) obj.CaliberName1 = childNode.SelectSingleNode("CaliberName1").InnerText;
				if (childNode.SelectSingleNode("CaliberName2") != null) obj.CaliberName2 = childNode.SelectSingleNode("CaliberName2").InnerText;
				if (childNode.SelectSingleNode("CaliberName3") != null) obj.CaliberName3 = childNode.SelectSingleNode("CaliberName3").InnerText;
				obj.CaliberType1 = System.Convert.ToString(childNode.SelectSingleNode("CaliberType1").InnerText);
				obj.CaliberCode1 = System.Convert.ToString(childNode.SelectSingleNode("CaliberCode1").InnerText);
				obj.CaliberType2 = System.Convert.ToString(childNode.SelectSingleNode("CaliberType2").InnerText);
				obj.CaliberCode2 = System.Convert.ToString(childNode.SelectSingleNode("CaliberCode2").InnerText);
				obj.CaliberType3 = System.Convert.ToString(childNode.SelectSingleNode("CaliberType3").InnerText);
				obj.CaliberCode3 = System.Convert.ToString(childNode.SelectSingleNode("CaliberCode3").InnerText);
                obj.CtrlDirection = System.Convert.ToString(childNode.SelectSingleNode("CtrlDirection").InnerText);
                obj.CtrlDataType = System.Convert.ToString(childNode.SelectSingleNode("CtrlDataType").InnerText);
                obj.CalcOperator = System.Convert.ToString(childNode.SelectSingleNode("CalcOperator").InnerText);
                obj.Explain = System.Convert.ToString(childNode.SelectSingleNode("Explain").InnerText);
				obj.Stamp = System.Convert.ToString(childNode.SelectSingleNode("Stamp").InnerText);
				this.Add(obj);
				obj=null;
			}
		}
		public string GetXml()
		{
			XmlDocument xmlDoc= new XmlDocument();
			xmlDoc.LoadXml("<SubjectContradistinguishs></SubjectContradistinguishs>");
			XmlElement root = xmlDoc.DocumentElement;
            XmlElement SubjectContradistinguishXmlElement;
			XmlNode nd;
			// Writes one record element per entry, in Values order, under the
			// SubjectContradistinguishs root.
			foreach(SubjectContradistinguish obj in this.Values)
			{
                SubjectContradistinguishXmlElement = xmlDoc.CreateElement("SubjectContradistinguish");
				
				// The child order here differs from the order ReadXml reads in, which does not
				// matter because ReadXml finds each child by name.
				nd = xmlDoc.CreateElement("AccountID");
				nd.InnerText= obj.AccountID.ToString();
				SubjectContradistinguishXmlElement.AppendChild(nd);
				nd = null;

                nd = xmlDoc.CreateElement("ItemCode");
                nd.InnerText = obj.ItemCode.ToString();
                SubjectContradistinguishXmlElement.AppendChild(nd);
                nd = null;

                nd = xmlDoc.CreateElement("ID");
                nd.InnerText = obj.ID.ToString();
                SubjectContradistinguishXmlElement.AppendChild(nd);
                nd = null;
				
				nd = xmlDoc.CreateElement("SubjectCode");
				nd.InnerText= obj.SubjectCode.ToString();
				SubjectContradistinguishXmlElement.AppendChild(nd);
				nd = null;

                nd = xmlDoc.CreateElement("SubjectName");
                // ToString is called on every property, including SubjectName and CaliberName1..3
                // that ReadXml may not set, so a null field throws NullReferenceException and no
                // XML is returned.
                nd.InnerText = obj.SubjectName.ToString();
                SubjectContradistinguishXmlElement.AppendChild(nd);
                nd = null;
				
				nd = xmlDoc.CreateElement("CaliberType1");
				nd.InnerText= obj.CaliberType1.ToString();
				SubjectContradistinguishXmlElement.AppendChild(nd);
				nd = null;
				
				nd = xmlDoc.CreateElement("CaliberCode1");
				nd.InnerText= obj.CaliberCode1.ToString();
				SubjectContradistinguishXmlElement.AppendChild(nd);
				nd = null;

                nd = xmlDoc.CreateElement("CaliberName1");
                nd.InnerText = obj.CaliberName1.ToString();
                SubjectContradistinguishXmlElement.AppendChild(nd);
                nd = null;
				
				nd = xmlDoc.CreateElement("CaliberType2");
				nd.InnerText= obj.CaliberType2.ToString();
				SubjectContradistinguishXmlElement.AppendChild(nd);
				nd = null;
				
				nd = xmlDoc.CreateElement("CaliberCode2");
				nd.InnerText= obj.CaliberCode2.ToString();
				SubjectContradistinguishXmlElement.AppendChild(nd);
				nd = null;

                nd = xmlDoc.CreateElement("CaliberName2");
                nd.InnerText = obj.CaliberName2.ToString();
                SubjectContradistinguishXmlElement.AppendChild(nd);
                nd = null;
				
				nd = xmlDoc.CreateElement("CaliberType3");
				nd.InnerText= obj.CaliberType3.ToString();
				SubjectContradistinguishXmlElement.AppendChild(nd);
				nd = null;
				
				nd = xmlDoc.CreateElement("CaliberCode3");
				nd.InnerText= obj.CaliberCode3.ToString();
				SubjectContradistinguishXmlElement.AppendChild(nd);
				nd = null;

                nd = xmlDoc.CreateElement("CaliberName3");
                nd.InnerText = obj.CaliberName3.ToString();
                SubjectContradistinguishXmlElement.AppendChild(nd);
                nd = null;
				
				nd = xmlDoc.CreateElement("CtrlDirection");
				nd.InnerText= obj.CtrlDirection.ToString();
				SubjectContradistinguishXmlElement.AppendChild(nd);
				nd = null;
				
				nd = xmlDoc.CreateElement("Explain");
				nd.InnerText= obj.Explain.ToString();
				SubjectContradistinguishXmlElement.AppendChild(nd);
				nd = null;
				
				nd = xmlDoc.CreateElement("CalcOperator");
				nd.InnerText= obj.CalcOperator.ToString();
				SubjectContradistinguishXmlElement.AppendChild(nd);
				nd = null;

                nd = xmlDoc.CreateElement("CtrlDataType");
                nd.InnerText = obj.CtrlDataType.ToString();
                SubjectContradistinguishXmlElement.AppendChild(nd);
                nd = null;
				
				nd = xmlDoc.CreateElement("Stamp");
				nd.InnerText= obj.Stamp.ToString();
				SubjectContradistinguishXmlElement.AppendChild(nd);
				nd = null;
				
				root.AppendChild(SubjectContradistinguishXmlElement);
				SubjectContradistinguishXmlElement = null;
			}
			// InnerXml gives the markup without an XML declaration.
			return xmlDoc.InnerXml;
		}
		#endregion 
	}
}
