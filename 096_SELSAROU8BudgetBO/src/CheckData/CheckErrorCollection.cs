/*
 * Holds CheckError objects keyed by FormCode, with an ordered list alongside the dictionary, and
 * renders them as a CheckErrors XML document. Add, Remove, Clear and the indexer setter change
 * both stores together. Count reads the dictionary, while enumeration and GetXml walk the list, so
 * errors appear in the order they were added.
 */
using System;
using System.Collections;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO.CheckData
{
	[Serializable()]
	public class CheckErrorCollection:DictionaryBase,IXmlSerialization
	{
		private ArrayList mValues;
		public CheckErrorCollection()
		{
		}
		public void Add(CheckError obj)
		{
			// A second error for the same FormCode throws here, so each form has at most one
			// CheckError.
			Dictionary.Add(obj.FormCode,obj);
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

		public void Remove(string FormCode)
		{
			// An unknown FormCode gives a null lookup, so both removals do nothing.
			Values.Remove((CheckError)Dictionary[FormCode]);
			Dictionary.Remove(FormCode);
			
		}

		public void Clear()
		{
			Dictionary.Clear();
			Values.Clear();
		}

		public bool Contains(string FormCode)
		{
			return Dictionary.Contains(FormCode);
		}

		public CheckError this[string FormCode]
		{
			get{return (CheckError)Dictionary[FormCode];}
			// The setter keeps Values in step, replacing an existing entry in place.
			set
			{
				int index = Dictionary.Contains(FormCode) ? Values.IndexOf(Dictionary[FormCode]) : -1;
				Dictionary[FormCode] = value;
				if(index >= 0) Values[index] = value; else Values.Add(value);
			}
		}

		public int Count
		{
			get{return Dictionary.Count;}
		}

		public IEnumerator GetEnumerator()
		{
			return Values.GetEnumerator();
		}

		#region IXmlSerialization 成员

		public string GetXml()
		{
			// The document is built in memory and InnerXml is returned, so the string has no XML
			// declaration.
			XmlDocument doc=new XmlDocument();
			doc.LoadXml("<CheckErrors></CheckErrors>");
			XmlElement DocRoot=doc.DocumentElement;
			foreach(CheckError obj in this.Values)
			{
				XmlElement Element00;
				XmlNode Node;
				Element00 = doc.CreateElement("CheckError");
				Node = doc.CreateElement("FormCode");
				// FormCode and FormName go in as text, so characters such as < are escaped. The
				// error-message XML goes in through InnerXml and must be well-formed markup.
				Node.InnerText = obj.FormCode.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("FormName");
				Node.InnerText = obj.FormName.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("ErrorMsgCollection");
				Node.InnerXml = obj.ErrorMsgCollection.GetXml();
				Element00.AppendChild(Node);
				Node = null;
				DocRoot.AppendChild(Element00);
			}
			return doc.InnerXml;
		}

		public void ReadXml(string strXml)
		{

		}

		#endregion
	}
}
