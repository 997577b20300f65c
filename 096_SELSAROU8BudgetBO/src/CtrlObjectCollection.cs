/*
 * Stores CtrlObject entries keyed by SysId, with an ordered list alongside the dictionary, and
 * converts them to and from a CtrlObjects XML document. Add, Insert, Remove, Clear and the indexer
 * setter update both stores, so key lookup and enumeration see the same objects. ReadXml adds to
 * whatever the collection already holds. GetXml writes in list order, and ReadXml adds back in
 * document order.
 */
using System;
using System.Collections;
using System.Xml; 
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
	[Serializable()]
	public class CtrlObjectCollection: DictionaryBase,IXmlSerialization
	{
		private ArrayList mValues;

		public CtrlObjectCollection()
		{
		}

		public void Add(CtrlObject obj)
		{
			Dictionary.Add(obj.SysId,obj);
			Values.Add(obj);
		}
		public void Insert(int index,CtrlObject obj)
		{
			// The hashtable has no order, so the position affects only enumeration and GetXml.
			// index must lie between 0 and Values.Count, and a duplicate SysId throws before the
			// list changes.
			Dictionary.Add(obj.SysId,obj);
			Values.Insert(index,obj);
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
 
		public void Remove(string sysid)
		{
			Values.Remove((CtrlObject)Dictionary[sysid]);
			Dictionary.Remove(sysid);
		}

		public void Clear()
		{
			Dictionary.Clear();
			Values.Clear();
		}

		public bool Contains(string sysid)
		{ 
			return Dictionary.Contains(sysid);
		}

		public CtrlObject this[string sysid]
		{
			get{return (CtrlObject)Dictionary[sysid];}
			set
			{
				// The old object's list position is found before the dictionary is overwritten, so
				// a replacement keeps its slot and a new key goes to the end. Example: A,B,C with
				// this["B"]=X gives A,X,C.
				int i = Dictionary.Contains(sysid) ? Values.IndexOf(Dictionary[sysid]) : -1;
				Dictionary[sysid] = value;
				if(i >= 0) Values[i] = value; else Values.Add(value);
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

		public void ReadXml(string strXml)
		{
			System.Xml.XmlDocument doc=new System.Xml.XmlDocument();
			doc.LoadXml(strXml);
			System.Xml.XmlElement DocRoot=doc.DocumentElement;
			// Each child of the root becomes one CtrlObject. A child missing a required element
			// makes SelectSingleNode return null and the read throws, and the children before it
			// stay added.
			foreach(System.Xml.XmlNode node in DocRoot.ChildNodes)
			{
				CtrlObject obj = new CtrlObject();
				obj.CtrlAccountId = System.Convert.ToString( node.SelectSingleNode("CtrlAccountId").InnerText);
				// The id is accepted under either SysId or SysID, so GetXml's own SysID output
				// loads, and so does the other spelling.
				System.Xml.XmlNode sysIdNode = node.SelectSingleNode("SysId") ?? node.SelectSingleNode("SysID");
				obj.SysId = System.Convert.ToString( sysIdNode.InnerText);
				// Style must be an integer within Int16 range, and IsStart must read as true or
				// false in any letter case, or the conversion throws.
				obj.Style = System.Convert.ToInt16( node.SelectSingleNode("Style").InnerText);
				obj.IsStart = System.Convert.ToBoolean( node.SelectSingleNode("IsStart").InnerText);
				obj.Stamp = System.Convert.ToString( node.SelectSingleNode("Stamp").InnerText);
				obj.Name = System.Convert.ToString(node.SelectSingleNode("Name").InnerText);
				// Add keys on SysId, so a SysId repeated in the document throws at its second
				// occurrence.
				this.Add(obj);
				obj = null;
			}
		}

		public string GetXml()
		{
			System.Xml.XmlDocument doc=new System.Xml.XmlDocument();

			doc.LoadXml("<CtrlObjects></CtrlObjects>");
			System.Xml.XmlElement DocRoot=doc.DocumentElement;
			foreach(CtrlObject obj in this.Values)
			{
				System.Xml.XmlElement Element00;
				System.Xml.XmlNode Node;
				Element00 = doc.CreateElement("CtrlObject");
				Node = doc.CreateElement("CtrlAccountId");
				// Each field is written through ToString, so every string property must be
				// non-null; an empty string becomes an empty element.
				Node.InnerText = obj.CtrlAccountId.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("SysID");
				Node.InnerText = obj.SysId.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("Style");
				Node.InnerText = obj.Style.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("IsStart");
				// Lowercasing gives "true" or "false", which Convert.ToBoolean in ReadXml parses
				// back.
				Node.InnerText = obj.IsStart.ToString().ToLower();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("Stamp");
				Node.InnerText = obj.Stamp.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("Name");
				Node.InnerText = obj.Name.ToString();
				Element00.AppendChild(Node);
				Node = null;

				DocRoot.AppendChild(Element00);
			}
			return doc.InnerXml;
		}
		#endregion
	}
}
