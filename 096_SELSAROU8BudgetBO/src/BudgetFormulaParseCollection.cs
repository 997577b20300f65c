/*
 * Holds budget formula parse entries in a DictionaryBase hashtable keyed by each entry's Index,
 * with a Values list beside it that keeps insertion order. Add, Remove, Clear and the indexer
 * setter change both stores together, so they hold the same entries as long as callers use these
 * members. Count and Keys read the dictionary, while enumeration and GetXml walk Values, so output
 * follows insertion order. ReadXml appends one entry per child of the XML root, and GetXml builds
 * the matching document. The PKID given to the constructor is only held and returned; neither XML
 * method reads or writes it.
 */
using System;using System.Collections;using System.Xml;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
    /// BudgetFormulaParseCollection
	/// </summary>
	public class BudgetFormulaParseCollection:DictionaryBase,IXmlSerialization
	{
		#region 
		private string mPKID;
		/// <summary>
		/// Created on first read of Values, so callers never see null. The list is handed out live,
		/// so adding or removing through it directly would leave it out of step with Dictionary.
		/// </summary>
		private ArrayList mValues;
		public string PKID
		{
			get{return this.mPKID;}
		}
		
		public BudgetFormulaParseCollection(string pkid)
		{
			this.mPKID= pkid;
		}

		public void Add(BudgetFormulaParse obj)
		{
			// Dictionary.Add runs first and throws ArgumentException on a repeated Index, so a
			// rejected entry never reaches Values.
			this.Dictionary.Add(obj.Index, obj);
			this.Values.Add(obj);
		}
		#endregion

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
		public void Remove(int index)
		{
			// Reads the entry before its key is deleted. For an absent index the lookup yields
			// null, so neither store changes unless Values holds a null.
			this.Values.Remove((BudgetFormulaParse)this.Dictionary[index]);
			this.Dictionary.Remove(index);
		}
		public void Clear()
		{
			this.Dictionary.Clear();
			this.Values.Clear();
		}
		public bool Contains(int index)
		{
			return this.Dictionary.Contains(index);
		}
		/// <summary>
		/// Set writes both stores; a replacement keeps the entry's place in Values, and a new
		/// index is appended.
		/// </summary>
		public BudgetFormulaParse this[int index]
		{
			get
			{
				return (BudgetFormulaParse)this.Dictionary[index];
			}
			set
			{
				// Example: with indexes 3, 7 and 9 added in that order, setting this[7] finds 7 at
				// position 1 of Values and overwrites it there, while setting this[12] gives -1
				// and appends at position 3.
				int i = this.Dictionary.Contains(index) ? this.Values.IndexOf(this.Dictionary[index]) : -1;
				this.Dictionary[index]= value;
				if(i >= 0)
				{
					this.Values[i]= value;
				}
				else
				{
					this.Values.Add(value);
				}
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
			// With no resolver, LoadXml does not fetch external DTDs or entities that the input
			// names.
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(strXml);
			XmlElement ele=xmlDoc.DocumentElement;
						
			BudgetFormulaParse obj;
			// Entries are added after any already present, because nothing is cleared first. Each
			// child of the root must contain every element read below; otherwise SelectSingleNode
			// returns null, InnerText throws NullReferenceException, and the entries read before
			// it stay added.
			foreach(XmlNode childNode in ele.ChildNodes)
			{
                obj = new BudgetFormulaParse();
                // Reads Index and falls back to PKID, which is the name GetXml writes, so GetXml
                // output can be read back. The text must parse as Int16 (-32768 to 32767); any
                // other text throws FormatException or OverflowException.
                obj.Index = System.Convert.ToInt16((childNode.SelectSingleNode("Index") ?? childNode.SelectSingleNode("PKID")).InnerText);//索引
				obj.Expr = System.Convert.ToString(childNode.SelectSingleNode("Expr").InnerText);//表达式
				obj.Version = System.Convert.ToString(childNode.SelectSingleNode("Version").InnerText);//版本
                obj.Item = System.Convert.ToString(childNode.SelectSingleNode("Item").InnerText);//预算项目
				obj.Target = System.Convert.ToString(childNode.SelectSingleNode("Target").InnerText);//指标
				obj.PeriodType = System.Convert.ToString(childNode.SelectSingleNode("PeriodType").InnerText);//业务期间
				obj.Period = System.Convert.ToString(childNode.SelectSingleNode("Period").InnerText);//期间
				obj.CaliberKey1 = System.Convert.ToString(childNode.SelectSingleNode("CaliberKey1").InnerText);//维度
				obj.CaliberCode1 = System.Convert.ToString(childNode.SelectSingleNode("CaliberCode1").InnerText);//维度值
				obj.CaliberKey2 = System.Convert.ToString(childNode.SelectSingleNode("CaliberKey2").InnerText);//维度
				obj.CaliberCode2 = System.Convert.ToString(childNode.SelectSingleNode("CaliberCode2").InnerText);//维度值
				obj.CaliberKey3 = System.Convert.ToString(childNode.SelectSingleNode("CaliberKey3").InnerText);//维度
				obj.CaliberCode3 = System.Convert.ToString(childNode.SelectSingleNode("CaliberCode3").InnerText);//维度值
				obj.Account = System.Convert.ToString(childNode.SelectSingleNode("Account").InnerText);
				obj.Year = System.Convert.ToString(childNode.SelectSingleNode("Year").InnerText);
				obj.Stamp = System.Convert.ToString(childNode.SelectSingleNode("Stamp").InnerText);
				// A repeated Index throws ArgumentException here and ends the read.
				this.Add(obj);
				obj=null;
			}
		}
		public string GetXml()
		{
			XmlDocument xmlDoc= new XmlDocument();
			xmlDoc.LoadXml("<BudgetFormulaParses></BudgetFormulaParses>");
			XmlElement root = xmlDoc.DocumentElement;
            XmlElement BudgetFormulaParseXmlElement;
			XmlNode nd;
			// Walks Values, so elements come out in insertion order, and a replaced entry keeps
			// its original place.
			foreach(BudgetFormulaParse obj in this.Values)
			{
                BudgetFormulaParseXmlElement = xmlDoc.CreateElement("BudgetFormulaParse");
				
				nd = xmlDoc.CreateElement("PKID");
				// The Index is written under the element name PKID, and ReadXml's fallback depends
				// on that name.
				nd.InnerText= obj.Index.ToString();
                BudgetFormulaParseXmlElement.AppendChild(nd);
				nd = null;
				
				nd = xmlDoc.CreateElement("Expr");
				// Every field goes through ToString, so a null string property on any entry throws
				// NullReferenceException and no XML is returned.
				nd.InnerText= obj.Expr.ToString();
                BudgetFormulaParseXmlElement.AppendChild(nd);
				nd = null;
				
				nd = xmlDoc.CreateElement("Version");
				nd.InnerText= obj.Version.ToString();
                BudgetFormulaParseXmlElement.AppendChild(nd);
				nd = null;

                nd = xmlDoc.CreateElement("Item");
                nd.InnerText = obj.Item.ToString();
                BudgetFormulaParseXmlElement.AppendChild(nd);
                nd = null;

				nd = xmlDoc.CreateElement("Target");
				nd.InnerText= obj.Target.ToString();
                BudgetFormulaParseXmlElement.AppendChild(nd);
				nd = null;

				nd = xmlDoc.CreateElement("PeriodType");
				nd.InnerText= obj.PeriodType.ToString();
                BudgetFormulaParseXmlElement.AppendChild(nd);
				nd = null;

				nd = xmlDoc.CreateElement("Period");
				nd.InnerText= obj.Period.ToString();
                BudgetFormulaParseXmlElement.AppendChild(nd);
				nd = null;

				nd = xmlDoc.CreateElement("CaliberKey1");
				nd.InnerText= obj.CaliberKey1.ToString();
                BudgetFormulaParseXmlElement.AppendChild(nd);
				nd = null;

				nd = xmlDoc.CreateElement("CaliberCode1");
				nd.InnerText= obj.CaliberCode1.ToString();
                BudgetFormulaParseXmlElement.AppendChild(nd);
				nd = null;

				nd = xmlDoc.CreateElement("CaliberKey2");
				nd.InnerText= obj.CaliberKey2.ToString();
                BudgetFormulaParseXmlElement.AppendChild(nd);
				nd = null;

				nd = xmlDoc.CreateElement("CaliberCode2");
				nd.InnerText= obj.CaliberCode2.ToString();
                BudgetFormulaParseXmlElement.AppendChild(nd);
				nd = null;

				nd = xmlDoc.CreateElement("CaliberKey3");
				nd.InnerText= obj.CaliberKey3.ToString();
                BudgetFormulaParseXmlElement.AppendChild(nd);
				nd = null;

				nd = xmlDoc.CreateElement("CaliberCode3");
				nd.InnerText= obj.CaliberCode3.ToString();
                BudgetFormulaParseXmlElement.AppendChild(nd);
				nd = null;
				
				nd = xmlDoc.CreateElement("Account");
				nd.InnerText= obj.Account.ToString();
                BudgetFormulaParseXmlElement.AppendChild(nd);
				nd = null;
				
				nd = xmlDoc.CreateElement("Year");
				nd.InnerText= obj.Year.ToString();
                BudgetFormulaParseXmlElement.AppendChild(nd);
				nd = null;
				
				nd = xmlDoc.CreateElement("Stamp");
				nd.InnerText= obj.Stamp.ToString();
                BudgetFormulaParseXmlElement.AppendChild(nd);
				nd = null;
				
				root.AppendChild(BudgetFormulaParseXmlElement);
                BudgetFormulaParseXmlElement = null;
			}
			return xmlDoc.InnerXml;
		}
		#endregion 
	}
}
