/*
 * Keeps FormOrganItem records in the base Hashtable under a composite key, and in an ArrayList in
 * insertion order. It reads and writes them as a <FormOrganItems> XML list. The key joins
 * FormCode, OrganCode and ItemCode with apostrophes, so codes "F1", "D2" and "I3" give "F1'D2'I3".
 * The string passed to Remove, Contains and the indexer is matched against that key, not against
 * PKID.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{

	public class FormOrganItemCollection: System.Collections.DictionaryBase,IXmlSerialization 
	{
		private ArrayList mValues = null;

		public FormOrganItemCollection()
		{}

		/// <summary>
		/// A record whose composite key is already present is dropped silently, and the first one
		/// is kept.
		/// </summary>
		public void Add(FormOrganItem obj)
		{
			if (!Dictionary.Contains(obj.FormCode+"'"+obj.OrganCode+"'"+obj.ItemCode))
			{
				Dictionary.Add(obj.FormCode+"'"+obj.OrganCode+"'"+obj.ItemCode,obj);
				Values.Add(obj);
			}
		}

		public ArrayList Values
		{
			get
			{
				if(mValues==null)
				{
					mValues=new ArrayList();
				}
				return mValues;
			}
		}

		public ICollection Keys
		{
			get{return Dictionary.Keys;}
		}

		public void Remove(string pkid)
		{
			Values.Remove((FormOrganItem)Dictionary[pkid]);
			Dictionary.Remove(pkid);
		}

		public void Clear()
		{
			Dictionary.Clear();
			Values.Clear();
		}

		public bool Contains(string pkid)
		{
			return Dictionary.Contains(pkid);
		}

		/// <summary>
		/// The setter replaces the previous object in Values at its position, or appends a new key.
		/// </summary>
		public FormOrganItem this [string pkid]
		{
			get
			{ 
				return (FormOrganItem)Dictionary[pkid];
			}
			set
			{
				int i = Dictionary.Contains(pkid) ? Values.IndexOf(Dictionary[pkid]) : -1;
				Dictionary[pkid] = value;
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
		
		public System.Collections.IEnumerator GetEnumerator()
		{
			return Values.GetEnumerator();
		}

		/// <summary>
		/// Appends to the current contents, so repeated form, organ and item combinations in the
		/// XML collapse to the first. BShow must be "True" or "False" text.
		/// </summary>
		public void ReadXml(string strXml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(strXml);
			XmlElement root = doc.DocumentElement;
			foreach(XmlNode node in root.ChildNodes)
			{
				FormOrganItem obj=new FormOrganItem();
				obj.PKID=Convert.ToString(node.SelectSingleNode("PKID").InnerText);
				obj.FormCode=Convert.ToString(node.SelectSingleNode("FormCode").InnerText);
				obj.OrganCode=Convert.ToString(node.SelectSingleNode("OrganCode").InnerText);
				obj.ItemCode=Convert.ToString(node.SelectSingleNode("ItemCode").InnerText);
				obj.BShow=Convert.ToBoolean(node.SelectSingleNode("BShow").InnerText);
				obj.Stamp=Convert.ToString(node.SelectSingleNode("Stamp").InnerText);
				Add(obj);
				obj=null;
			}
		}

		/// <summary>
		/// All six fields are written with ToString and must be non-null; BShow comes out as
		/// "True"/"False", which ReadXml parses back.
		/// </summary>
		public string GetXml()
		{
			//构造Doc对象
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<FormOrganItems></FormOrganItems>");
			XmlElement root = doc.DocumentElement;
			//写入对象
			foreach(FormOrganItem obj in Values)
			{
				XmlElement subRoot= doc.CreateElement("FormOrganItem");
				XmlNode node=doc.CreateElement("PKID");
				node.InnerText=obj.PKID.ToString();
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("FormCode");
				node.InnerText=obj.FormCode.ToString();
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("OrganCode");
				node.InnerText=obj.OrganCode.ToString();
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("ItemCode");
				node.InnerText=obj.ItemCode.ToString();
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("BShow");
				node.InnerText=obj.BShow.ToString();
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("Stamp");
				node.InnerText=obj.Stamp.ToString();
				subRoot.AppendChild(node);
				node=null;
				root.AppendChild(subRoot);
			}
			return doc.InnerXml;
		}
	}

}
