/*
 * Holds WF_Object entries keyed by ObjID, with an ordered list kept alongside the dictionary, and
 * converts them to and from a WF_Objects XML document. Lookup works by ObjID through the string
 * indexer, or by list position through the int indexer. Add, Remove, Clear and the string setter
 * update both stores, so the two lookups see the same objects.
 */
using System;
using System.Collections;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework;
namespace SELSARO.U8.Budget.BO
{
	[Serializable()]
	public class WF_ObjectCollection: DictionaryBase ,IXmlSerialization
	{
		private ArrayList mValues;

		public WF_ObjectCollection()
		{
		}

		public void Add(WF_Object obj)
		{
			// ObjID must be unique: the hashtable rejects a repeat before the list is touched.
			Dictionary.Add(obj.ObjID,obj);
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
			get{return   Dictionary.Keys; }
		}

 

		public void Remove(string objid)
		{
			Values.Remove((WF_Object)Dictionary[objid]);
			Dictionary.Remove(objid);
		}

		public void Clear()
		{
			Dictionary.Clear();
			Values.Clear();
		}
		public bool Contains(string objid)
		{ 
			return Dictionary.Contains(objid);
		}
		public WF_Object this[string objid]
		{
			get{return (WF_Object)Dictionary[objid];}
			// The string setter updates the dictionary and the insertion-order list together,
			// so this[int], enumeration and GetXml see the new object.
			set
			{
				int i = Dictionary.Contains(objid) ? Values.IndexOf(Dictionary[objid]) : -1;
				Dictionary[objid] = value;
				if (i >= 0) Values[i] = value; else Values.Add(value);
			}
		}

		public WF_Object this[int index]
		{
			// Positions follow insertion order, and a replaced object keeps its old slot; an index
			// outside 0 to Count-1 throws.
			get{return (WF_Object)Values[index];}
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

		public void ReadXml(string strXml)
		{
			System.Xml.XmlDocument doc=new System.Xml.XmlDocument();
			doc.LoadXml(strXml);
			System.Xml.XmlElement DocRoot=doc.DocumentElement;
			// Nothing is cleared first, so each root child adds one WF_Object. A child missing
			// ObjID, ObjName, CreateMode or Stamp makes the read throw, and the earlier children
			// stay added.
			foreach(System.Xml.XmlNode node in DocRoot.ChildNodes)
			{
				WF_Object	obj = new WF_Object();
				obj.ObjID = System.Convert.ToString( node.SelectSingleNode("ObjID").InnerText);
				obj.ObjName = System.Convert.ToString( node.SelectSingleNode("ObjName").InnerText);
				// The CreateMode text must be an integer within the Int16 range, or
				// Convert.ToInt16 throws.
				obj.CreateMode = System.Convert.ToInt16( node.SelectSingleNode("CreateMode").InnerText);
				obj.Stamp = System.Convert.ToString( node.SelectSingleNode("Stamp").InnerText);
				this.Add(obj);
				obj = null;
			}
		}

		public string GetXml()
		{
			System.Xml.XmlDocument doc=new System.Xml.XmlDocument();

			doc.LoadXml("<WF_Objects></WF_Objects>");
			System.Xml.XmlElement DocRoot=doc.DocumentElement;
			// Objects are written in list order, with child names matching those ReadXml selects,
			// so this output loads back through ReadXml.
			foreach(WF_Object obj in this.Values)
			{
				System.Xml.XmlElement Element00;
				System.Xml.XmlNode Node;
				Element00 = doc.CreateElement("WF_Object");
				Node = doc.CreateElement("ObjID");
				Node.InnerText = obj.ObjID.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("ObjName");
				Node.InnerText = obj.ObjName.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("CreateMode");
				Node.InnerText = obj.CreateMode.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("Stamp");
				// ToString is called on each field, so every string property must be non-null when
				// GetXml runs.
				Node.InnerText = obj.Stamp.ToString();
				Element00.AppendChild(Node);
				Node = null;

				DocRoot.AppendChild(Element00);
			}
			return doc.InnerXml;
		}
		#endregion
	}
}
