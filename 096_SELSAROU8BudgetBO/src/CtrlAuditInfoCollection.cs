/*
 * Holds control audit info entries in a DictionaryBase hashtable keyed by AccountId, SysId and
 * PKID, each upper-cased and joined with no separator, with a Values list that keeps insertion
 * order. Contains, Remove and the indexer build the same key from their three arguments, so
 * matching ignores letter case. Add, Remove, Clear and the setter keep both stores in step, and
 * enumeration and GetXml use Values. ReadXml appends one entry per child of the root, and GetXml
 * writes the entries back.
 */
using System;using System.Collections;using System.Xml;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
    /// CtrlAuditInfoCollection
	/// </summary>
	public class CtrlAuditInfoCollection:DictionaryBase,IXmlSerialization
	{
		private ArrayList mValues;
		public CtrlAuditInfoCollection()
		{			
		}

		public void Add(CtrlAuditInfo obj)
		{
			// Example: AccountId "a01", SysId "gl" and PKID "x9" give the key "A01GLX9". A null
			// part throws NullReferenceException, and a repeated key throws ArgumentException
			// before Values is changed.
			this.Dictionary.Add(obj.AccountId.ToUpper()+obj.SysId.ToUpper()+obj.PKID.ToUpper(), obj);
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
		public void Remove(string accountid,string sysid,string pkid)
		{
			// For an absent key the lookup is null, so neither store changes unless Values holds a
			// null.
			this.Values.Remove((CtrlAuditInfo)this.Dictionary[accountid.ToUpper()+sysid.ToUpper()+pkid.ToUpper()]);
			this.Dictionary.Remove(accountid.ToUpper()+sysid.ToUpper()+pkid.ToUpper());
		}
		public void Clear()
		{
			this.Dictionary.Clear();
			this.Values.Clear();
		}
		public bool Contains(string accountid,string sysid,string pkid)
		{
			return this.Dictionary.Contains(accountid.ToUpper()+sysid.ToUpper()+pkid.ToUpper());
		}
		public CtrlAuditInfo this[string accountid,string sysid,string pkid]
		{
			get
			{
				return (CtrlAuditInfo)this.Dictionary[accountid.ToUpper()+sysid.ToUpper()+pkid.ToUpper()];
			}
			set
			{
				string key = accountid.ToUpper()+sysid.ToUpper()+pkid.ToUpper();
				// A replaced entry keeps its position in Values, and a new key is appended.
				int i = this.Dictionary.Contains(key) ? this.Values.IndexOf(this.Dictionary[key]) : -1;
				this.Dictionary[key]= value;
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
		public void ReadXml(string strXml)
		{
			XmlDocument xmlDoc= new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(strXml);
			XmlElement ele=xmlDoc.DocumentElement;
						
			CtrlAuditInfo obj;
			foreach(XmlNode childNode in ele.ChildNodes)
			{
				obj = new CtrlAuditInfo();
				obj.AccountId = System.Convert.ToString(childNode.SelectSingleNode("AccountId").InnerText);
				// Accepts SysId or SysID, and GetXml writes SysID, so its output reads back. If
				// any other element is missing, NullReferenceException is thrown and the entries
				// read before it stay added.
				obj.SysId = System.Convert.ToString((childNode.SelectSingleNode("SysId") ?? childNode.SelectSingleNode("SysID")).InnerText);
				obj.PKID = System.Convert.ToString(childNode.SelectSingleNode("PKID").InnerText);
				obj.AuditInfoXml = System.Convert.ToString(childNode.SelectSingleNode("AuditInfoXml").InnerText);
				obj.Stamp = System.Convert.ToString(childNode.SelectSingleNode("Stamp").InnerText);
				this.Add(obj);
				obj=null;
			}
		}
		public string GetXml()
		{
			XmlDocument xmlDoc= new XmlDocument();
			xmlDoc.LoadXml("<CtrlAuditInfos></CtrlAuditInfos>");
			XmlElement root = xmlDoc.DocumentElement;
            XmlElement CtrlAuditInfoXmlElement;
			XmlNode nd;
			foreach(CtrlAuditInfo obj in this.Values)
			{
				CtrlAuditInfoXmlElement= xmlDoc.CreateElement("CtrlAuditInfo");
				
				nd = xmlDoc.CreateElement("AccountId");
				// Each property goes through ToString, so a null field throws
				// NullReferenceException.
				nd.InnerText= obj.AccountId.ToString();
				CtrlAuditInfoXmlElement.AppendChild(nd);
				nd = null;
				
				nd = xmlDoc.CreateElement("SysID");
				nd.InnerText= obj.SysId.ToString();
				CtrlAuditInfoXmlElement.AppendChild(nd);
				nd = null;
				
				nd = xmlDoc.CreateElement("PKID");
				nd.InnerText= obj.PKID.ToString();
				CtrlAuditInfoXmlElement.AppendChild(nd);
				nd = null;
				
				nd = xmlDoc.CreateElement("AuditInfoXml");
				nd.InnerText= obj.AuditInfoXml.ToString();
				CtrlAuditInfoXmlElement.AppendChild(nd);
				nd = null;
				
				nd = xmlDoc.CreateElement("Stamp");
				nd.InnerText= obj.Stamp.ToString();
				CtrlAuditInfoXmlElement.AppendChild(nd);
				nd = null;
				
				root.AppendChild(CtrlAuditInfoXmlElement);
				CtrlAuditInfoXmlElement = null;
			}
			return xmlDoc.InnerXml;
		}
		#endregion 
	}
}
