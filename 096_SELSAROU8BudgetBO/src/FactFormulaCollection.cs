/*
 * Holds FactFormula objects keyed by PKID, with an ordered list kept alongside the dictionary, and
 * converts them to and from a FactFormulas XML document. Add, Remove, Clear and the indexer setter
 * change both stores. Count reads the dictionary and enumeration walks the list. GetXml writes one
 * FactFormula element per object with nineteen named children. ReadXml selects those same names,
 * so output from GetXml loads back into formulas with the same field values.
 */
using System;
using System.Collections;

namespace SELSARO.U8.Budget.BO
{
	[Serializable()]
	public class FactFormulaCollection:DictionaryBase,IXmlSerialization
	{
		private ArrayList mValues;

		public FactFormulaCollection()
		{
		}


		public void Add(FactFormula obj)
		{
			// PKID is the dictionary key, so adding a formula whose PKID is already present throws
			// and the list is left unchanged.
			Dictionary.Add(obj.PKID,obj);
			Values.Add(obj);
		}
 
		/// <summary>
		/// The list is created on first access, so every member that uses it gets a list rather
		/// than null, even on an empty collection.
		/// </summary>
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


		/// <summary>
		/// Keys come from the hashtable, so their order need not match Values; enumerate the
		/// collection itself when order matters.
		/// </summary>
		public ICollection Keys
		{
			get
			{
				return   Dictionary.Keys; 
			}
		}
 

		public void Remove(string pkid)
		{
			// The lookup must come before the dictionary removal, because afterwards the object
			// can no longer be found by key. For an unknown pkid both calls do nothing.
			Values.Remove((FactFormula)Dictionary[pkid]);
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

		public FactFormula this[string pkid]
		{
			get{return (FactFormula)Dictionary[pkid];}
			// The setter writes the dictionary and puts the new object in Values, in place of the
			// old one or at the end, so enumeration and GetXml see it.
			set
			{
				// Example: with list P1,P2,P3, this["P2"]=Q gives P1,Q,P3, and this["P4"]=R then
				// gives P1,Q,P3,R.
				int i = Dictionary.Contains(pkid) ? Values.IndexOf(Dictionary[pkid]) : -1;
				Dictionary[pkid] = value;
				if(i >= 0)
				{
					Values[i] = value;
				}
				else
				{
					Values.Add(value);
				}
			}
		}


		public int Count
		{
			// Count reads the dictionary, which holds the same formulas as Values.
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
			// Every child of the root becomes one formula, whatever its element name. Nothing is
			// cleared first, so the read adds to the current contents.
			foreach(System.Xml.XmlNode node in DocRoot.ChildNodes)
			{
				FactFormula obj = new FactFormula();
				// Each field needs its element; a missing one leaves SelectSingleNode with null
				// and the read throws, after the earlier formulas in the document have already
				// been added.
				obj.PKID = System.Convert.ToString( node.SelectSingleNode("PKID").InnerText);
				obj.ItemCode = System.Convert.ToString( node.SelectSingleNode("ItemCode").InnerText);
				obj.ItemName = System.Convert.ToString( node.SelectSingleNode("ItemName").InnerText);
				obj.TargetCode = System.Convert.ToString( node.SelectSingleNode("TargetCode").InnerText);
				obj.TargetName = System.Convert.ToString( node.SelectSingleNode("TargetName").InnerText);
				// Convert.ToString on the string InnerText returns it unchanged, so each of these
				// lines copies element text straight into the property.
				obj.CaliberKey1 = System.Convert.ToString( node.SelectSingleNode("CaliberKey1").InnerText);
				obj.CaliberKeyName1 = System.Convert.ToString( node.SelectSingleNode("CaliberKeyName1").InnerText);
				obj.CaliberCode1 = System.Convert.ToString( node.SelectSingleNode("CaliberCode1").InnerText);
				obj.CaliberName1 = System.Convert.ToString( node.SelectSingleNode("CaliberName1").InnerText);
				obj.CaliberKey2 = System.Convert.ToString( node.SelectSingleNode("CaliberKey2").InnerText);
				obj.CaliberKeyName2 = System.Convert.ToString( node.SelectSingleNode("CaliberKeyName2").InnerText);
				obj.CaliberCode2 = System.Convert.ToString( node.SelectSingleNode("CaliberCode2").InnerText);
				obj.CaliberName2 = System.Convert.ToString( node.SelectSingleNode("CaliberName2").InnerText);
				obj.CaliberKey3 = System.Convert.ToString( node.SelectSingleNode("CaliberKey3").InnerText);
				obj.CaliberKeyName3 = System.Convert.ToString( node.SelectSingleNode("CaliberKeyName3").InnerText);
				obj.CaliberCode3 = System.Convert.ToString( node.SelectSingleNode("CaliberCode3").InnerText);
				obj.CaliberName3 = System.Convert.ToString( node.SelectSingleNode("CaliberName3").InnerText);
				obj.Expr = System.Convert.ToString( node.SelectSingleNode("Expr").InnerText);
				obj.Stamp = System.Convert.ToString( node.SelectSingleNode("Stamp").InnerText);
				// Add throws on a PKID already held, whether it came earlier in this document or
				// was present before the call.
				this.Add(obj);
				obj = null;
			}
		}

		public string GetXml()
		{
			// XmlDocument is used so that InnerText escapes special characters in names and
			// expressions, and ReadXml gets them back unescaped.
			System.Xml.XmlDocument doc=new System.Xml.XmlDocument();

			doc.LoadXml("<FactFormulas></FactFormulas>");
			System.Xml.XmlElement DocRoot=doc.DocumentElement;
			foreach(FactFormula obj in this.Values)
			{
				System.Xml.XmlElement Element00;
				System.Xml.XmlNode Node;
				Element00 = doc.CreateElement("FactFormula");
				// ReadXml finds children by name, not by position, so the order here can change
				// freely; the element names must match on both sides.
				Node = doc.CreateElement("PKID");
				// ToString on a null field throws, so every one of these properties must be set,
				// at least to an empty string, before GetXml runs.
				Node.InnerText = obj.PKID.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("ItemCode");
				Node.InnerText = obj.ItemCode.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("ItemName");
				Node.InnerText = obj.ItemName.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("TargetCode");
				Node.InnerText = obj.TargetCode.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("TargetName");
				Node.InnerText = obj.TargetName.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("CaliberKey1");
				Node.InnerText = obj.CaliberKey1.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("CaliberKeyName1");
				Node.InnerText = obj.CaliberKeyName1.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("CaliberCode1");
				Node.InnerText = obj.CaliberCode1.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("CaliberName1");
				Node.InnerText = obj.CaliberName1.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("CaliberKey2");
				Node.InnerText = obj.CaliberKey2.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("CaliberKeyName2");
				Node.InnerText = obj.CaliberKeyName2.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("CaliberCode2");
				Node.InnerText = obj.CaliberCode2.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("CaliberName2");
				Node.InnerText = obj.CaliberName2.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("CaliberKey3");
				Node.InnerText = obj.CaliberKey3.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("CaliberKeyName3");
				Node.InnerText = obj.CaliberKeyName3.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("CaliberCode3");
				Node.InnerText = obj.CaliberCode3.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("CaliberName3");
				Node.InnerText = obj.CaliberName3.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("Expr");
				// Expr is written as text, so operators such as < or & are escaped and come back
				// intact through ReadXml.
				Node.InnerText = obj.Expr.ToString();
				Element00.AppendChild(Node);
				Node = null;
				Node = doc.CreateElement("Stamp");
				Node.InnerText = obj.Stamp.ToString();
				Element00.AppendChild(Node);
				Node = null;

				DocRoot.AppendChild(Element00);
			}
			// InnerXml gives one compact string with no declaration and no indentation.
			return doc.InnerXml;
		}
		#endregion
	}
}
