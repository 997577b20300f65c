/*
 * Keeps CtrlInfoPassData records in two stores and reads and writes them as a <CtrlInfoPassDatas>
 * XML list. The base Hashtable is keyed by ID for lookup, and an ArrayList keeps insertion order.
 * Every mutating member updates both stores together, so Count, taken from the dictionary, matches
 * the list behind enumeration and the integer indexer. GetXml writes each record with the element
 * names that ReadXml expects, so a written list reads back into another collection.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{

	public class CtrlInfoPassDataCollection: System.Collections.DictionaryBase,IXmlSerialization 
	{
		private ArrayList mValues = null;

		public CtrlInfoPassDataCollection()
		{}

		/// <summary>
		/// Throws an ArgumentException when the ID is already present, before anything reaches
		/// Values.
		/// </summary>
		public void Add(CtrlInfoPassData obj)
		{
			Dictionary.Add(obj.ID, obj);
			Values.Add(obj);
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

		/// <summary>
		/// An unknown id is a no-op, because the lookup yields null and Values.Remove ignores it.
		/// </summary>
		public void Remove(string id)
		{
			Values.Remove((CtrlInfoPassData)Dictionary[id]);
			Dictionary.Remove(id);
		}

		public void Clear()
		{
			Dictionary.Clear();
			Values.Clear();
		}

		public bool Contains(string id)
		{
			return Dictionary.Contains(id);
		}

		public CtrlInfoPassData this [string id]
		{
			get
			{ 
				return (CtrlInfoPassData)Dictionary[ id ];
			}
			set
			{
				// Writes to the dictionary and to Values, replacing an existing object in place
				// or appending a new one.
				int i = Dictionary.Contains(id) ? Values.IndexOf(Dictionary[ id ]) : -1;
				Dictionary[ id ] = value;
				if(i >= 0) Values[i] = value; else Values.Add(value);
			}
		}

		/// <summary>
		/// Indexes by position in insertion order, not by ID; an index outside 0..Count-1 throws.
		/// </summary>
		public CtrlInfoPassData this[int index]
		{
			get
			{
				return (CtrlInfoPassData)Values[index];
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
		/// Hides the base enumerator, so foreach over this type yields CtrlInfoPassData objects in
		/// insertion order rather than dictionary entries.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return Values.GetEnumerator();
		}

		/// <summary>
		/// Appends each child of the root as one record and does not clear first. A record whose ID
		/// is already present makes Add throw, with the earlier records left in place. An empty ID
		/// is replaced by a new GUID, so such records do not collide with each other.
		/// </summary>
		public void ReadXml(string strXml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(strXml);
			XmlElement root = doc.DocumentElement;
			foreach(XmlNode node in root.ChildNodes)
			{
				CtrlInfoPassData obj=new CtrlInfoPassData();
				obj.ID=Convert.ToString(node.SelectSingleNode("ID").InnerText);
				if(obj.ID=="")
					obj.ID=Guid.NewGuid().ToString();
				obj.ItemCode=Convert.ToString(node.SelectSingleNode("ItemCode").InnerText);
				obj.TargetCode=Convert.ToString(node.SelectSingleNode("TargetCode").InnerText);
				obj.OrganCode=Convert.ToString(node.SelectSingleNode("OrganCode").InnerText);
				obj.UserID=Convert.ToString(node.SelectSingleNode("UserID").InnerText);
				obj.UserName=Convert.ToString(node.SelectSingleNode("UserName").InnerText);
				// Flags are read as numbers, where 0 means false and any other value means true,
				// or as the "True"/"False" text that GetXml writes.
				obj.Group=ReadFlag(node.SelectSingleNode("Group").InnerText);
				obj.Email=ReadFlag(node.SelectSingleNode("Email").InnerText);
				obj.Note=ReadFlag(node.SelectSingleNode("Note").InnerText);
				obj.Portal=ReadFlag(node.SelectSingleNode("Portal").InnerText);
				obj.WaitAuditInfo=Convert.ToString(node.SelectSingleNode("WaitAuditInfo").InnerText);
				obj.AuditInfo=Convert.ToString(node.SelectSingleNode("AuditInfo").InnerText);
				obj.AssignMode=Convert.ToInt16(node.SelectSingleNode("AssignMode").InnerText);
				Add(obj);
				obj=null;
			}
		}

		/// <summary>
		/// bool.TryParse takes "true" or "false" in any case. Otherwise the text must parse as an
		/// Int16, so "1" gives true, "0" gives false and "yes" throws a FormatException.
		/// </summary>
		private static bool ReadFlag(string text)
		{
			bool b;
			return bool.TryParse(text, out b) ? b : Convert.ToBoolean(Convert.ToInt16(text));
		}

		/// <summary>
		/// ID through UserID are written with ToString and must be non-null. UserName,
		/// WaitAuditInfo and AuditInfo are written as empty text when null.
		/// </summary>
		public string GetXml()
		{
			//构造Doc对象
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<CtrlInfoPassDatas></CtrlInfoPassDatas>");
			XmlElement root = doc.DocumentElement;
			//写入对象
			foreach(CtrlInfoPassData obj in Values)
			{
				XmlElement subRoot= doc.CreateElement("CtrlInfoPassData");
				// Every element that ReadXml requires is written, including UserName.
				XmlNode node=doc.CreateElement("ID");
				node.InnerText=obj.ID.ToString();
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("ItemCode");
				node.InnerText=obj.ItemCode.ToString();
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("TargetCode");
				node.InnerText=obj.TargetCode.ToString();
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("OrganCode");
				node.InnerText=obj.OrganCode.ToString();
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("UserID");
				node.InnerText=obj.UserID.ToString();
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("UserName");
				node.InnerText=obj.UserName ?? string.Empty;
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("Group");
				node.InnerText=obj.Group.ToString();
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("Email");
				node.InnerText=obj.Email.ToString();
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("Note");
				node.InnerText=obj.Note.ToString();
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("Portal");
				node.InnerText=obj.Portal.ToString();
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("WaitAuditInfo");
				node.InnerText=obj.WaitAuditInfo ?? string.Empty;
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("AuditInfo");
				node.InnerText=obj.AuditInfo ?? string.Empty;
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("AssignMode");
				node.InnerText=obj.AssignMode.ToString();
				subRoot.AppendChild(node);
				node=null;
				root.AppendChild(subRoot);
			}
			return doc.InnerXml;
		}
	}

}
