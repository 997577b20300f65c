/*
 * Stores budget formulas in the inherited DictionaryBase table keyed by PKID and, in parallel, in
 * an ArrayList that keeps insertion order, and converts them to and from a BudgetFormulas XML
 * element. Add, Remove and Clear update both stores. The string indexer, Contains, Keys and Count
 * read the dictionary, while the int indexer, enumeration and GetXml follow the list. ReadXml
 * builds each formula from a child element and passes it through Add, so loaded formulas face the
 * same duplicate-key rule.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// BudgetFormulaCollection 的摘要说明。
	/// </summary>
	public class BudgetFormulaCollection : DictionaryBase, IXmlSerialization
	{
		/// <summary>
		/// Insertion-ordered copy of the dictionary's values, created on first use by Values. It
		/// stays in step only through this class's Add, Remove and Clear, not through changes made
		/// to the inherited Dictionary directly.
		/// </summary>
		private ArrayList mValues;
		
		public BudgetFormulaCollection()
		{

		}

		public void Add(BudgetFormula obj)
		{
			// The dictionary insert runs first, so a duplicate or null PKID throws before the list
			// is touched and both stores keep the same entries.
			this.Dictionary.Add(obj.PKID, obj);
			// Goes through the Values getter so the list is created when this is the first
			// formula.
			this.Values.Add(obj);
		}

		public ArrayList Values
		{
			get
			{	
				if (mValues == null)
				{
					mValues = new ArrayList();
				}
				return mValues;
			}
		}

		/// <summary>
		/// Keys come from the hashtable, so their order is not insertion order; use Values or the
		/// int indexer for that.
		/// </summary>
		public ICollection Keys
		{
			get
			{
				return Dictionary.Keys;
			}
		}

		public void Remove(string pkid)
		{
			// An unknown pkid leaves both stores as they are: the lookup yields null, removing
			// null from the list finds nothing, and the dictionary ignores a missing key.
			this.Values.Remove((BudgetFormula)this.Dictionary[pkid]);
			this.Dictionary.Remove(pkid);
		}

		public void Clear()
		{
			this.Dictionary.Clear();
			this.Values.Clear();
		}

		public bool Contains(string pkid)
		{
			return Dictionary.Contains(pkid);
		}

		public BudgetFormula this[string pkid]
		{
			get{return (BudgetFormula)Dictionary[pkid]; }
		}

		public BudgetFormula this[int index]
		{
			// Position follows the order in which formulas were added.
			get{return (BudgetFormula)this.Values[index] ;}
		}

		public int Count
		{
			// Counted from the dictionary; with both stores in step this equals the list length.
			get{ return Dictionary.Count;}
		}

		#region 实现GetEnumerator()
			/// <summary>
			/// 获取枚举器
			/// </summary>
			/// <returns>对象的枚举器</returns>
			public IEnumerator GetEnumerator()
			{
				// Enumeration walks the ordered list, so foreach yields formulas in the order they
				// were added.
				return this.Values.GetEnumerator();
			}
			#endregion

		#region 实现IXmlSerialization接口
			/// <summary>
			/// 读取表数据
			/// </summary>
			/// <param name="strXml">Xml数据</param>
			public void ReadXml(string strXml)
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(strXml);
				// Each child of the root is read as one formula. Every child element read below
				// must exist, though Period may be empty and TmpTableName and Stamp may be absent.
				// Formulas are appended to the current contents, so a PKID already present makes
				// Add throw.
				XmlElement xmlBudgetFormulass = doc.DocumentElement;

				//读取数据
				foreach (XmlNode xmlBudgetFormula in xmlBudgetFormulass.ChildNodes)
				{
					BudgetFormula obj = new BudgetFormula();
					obj.PKID = Convert.ToString(xmlBudgetFormula.SelectSingleNode("PKID").InnerText);
					obj.ItemCode = Convert.ToString(xmlBudgetFormula.SelectSingleNode("ItemCode").InnerText);
					obj.ItemName = Convert.ToString(xmlBudgetFormula.SelectSingleNode("ItemName").InnerText);
		
					obj.TargetCode = Convert.ToString(xmlBudgetFormula.SelectSingleNode("TargetCode").InnerText);
					obj.TargetName = Convert.ToString(xmlBudgetFormula.SelectSingleNode("TargetName").InnerText);

					obj.CaliberKey1 = Convert.ToString(xmlBudgetFormula.SelectSingleNode("CaliberKey1").InnerText);
					obj.CaliberKeyName1 = Convert.ToString(xmlBudgetFormula.SelectSingleNode("CaliberKeyName1").InnerText);
					obj.CaliberCode1 = Convert.ToString(xmlBudgetFormula.SelectSingleNode("CaliberCode1").InnerText);
					obj.CaliberName1 = Convert.ToString(xmlBudgetFormula.SelectSingleNode("CaliberName1").InnerText);
		
					obj.CaliberKey2 = Convert.ToString(xmlBudgetFormula.SelectSingleNode("CaliberKey2").InnerText);
					obj.CaliberKeyName2 = Convert.ToString(xmlBudgetFormula.SelectSingleNode("CaliberKeyName2").InnerText);
					obj.CaliberCode2 = Convert.ToString(xmlBudgetFormula.SelectSingleNode("CaliberCode2").InnerText);
					obj.CaliberName2 = Convert.ToString(xmlBudgetFormula.SelectSingleNode("CaliberName2").InnerText);

					obj.CaliberKey3 = Convert.ToString(xmlBudgetFormula.SelectSingleNode("CaliberKey3").InnerText);
					obj.CaliberKeyName3 = Convert.ToString(xmlBudgetFormula.SelectSingleNode("CaliberKeyName3").InnerText);
					obj.CaliberCode3 = Convert.ToString(xmlBudgetFormula.SelectSingleNode("CaliberCode3").InnerText);
					obj.CaliberName3 = Convert.ToString(xmlBudgetFormula.SelectSingleNode("CaliberName3").InnerText);

					// Empty Period text leaves Period at the value the new object starts with,
					// instead of passing an empty string to Convert.ToInt32, which would throw.
					if(xmlBudgetFormula.SelectSingleNode("Period").InnerText != "")

				{
						obj.Period = Convert.ToInt32(xmlBudgetFormula.SelectSingleNode("Period").InnerText);

				}
					obj.Expr = Convert.ToString(xmlBudgetFormula.SelectSingleNode("Expr").InnerText);
					// When TmpTableName or Stamp is absent, that property keeps the value the new
					// object starts with.
					XmlNode xmlNode = xmlBudgetFormula.SelectSingleNode("TmpTableName");
					if (xmlNode != null) obj.TmpTableName= Convert.ToString(xmlNode.InnerText);
					


				xmlNode = xmlBudgetFormula.SelectSingleNode("Stamp");
				if (xmlNode != null) obj.Stamp = Convert.ToString(xmlNode.InnerText);

					this.Add(obj);
					obj = null;
				}
				
			}

			/// <summary>
			/// 转换为XML字符串
			/// </summary>
			/// <returns>转换结果：为空表示转换失败</returns>
			public string GetXml()
			{
				// Writes one BudgetFormula element per entry in list order, using the same element
				// names that ReadXml looks up.
				string strXml = null;
				System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
				xmlDoc.LoadXml("<BudgetFormulas></BudgetFormulas>");
				XmlElement xmlBudgetFormulas  = xmlDoc.DocumentElement;	
				// Most properties have ToString called on them, so a null in one of those throws here.
				// The PKID, code and expression fields have no default value.
				foreach(BudgetFormula obj in this.Values)
				{
					System.Xml.XmlElement xmlBudgetFormula = xmlDoc.CreateElement("BudgetFormula");
					System.Xml.XmlNode xmlNode;

					xmlNode = xmlDoc.CreateElement("PKID");
					xmlNode.InnerText = obj.PKID.ToString();
					xmlBudgetFormula.AppendChild(xmlNode);
					xmlNode = null;

					xmlNode = xmlDoc.CreateElement("ItemCode");
					xmlNode.InnerText = obj.ItemCode.ToString();
					xmlBudgetFormula.AppendChild(xmlNode);
					xmlNode = null;
					

					xmlNode = xmlDoc.CreateElement("ItemName");
					xmlNode.InnerText = obj.ItemName.ToString();
					xmlBudgetFormula.AppendChild(xmlNode);
					xmlNode = null;

					xmlNode = xmlDoc.CreateElement("TargetCode");
					xmlNode.InnerText = obj.TargetCode.ToString();
					xmlBudgetFormula.AppendChild(xmlNode);
					xmlNode = null;
					

					xmlNode = xmlDoc.CreateElement("TargetName");
					xmlNode.InnerText = obj.TargetName.ToString();
					xmlBudgetFormula.AppendChild(xmlNode);
					xmlNode = null;

					xmlNode = xmlDoc.CreateElement("CaliberKey1");
					xmlNode.InnerText = obj.CaliberKey1.ToString();
					xmlBudgetFormula.AppendChild(xmlNode);
					xmlNode = null;

					xmlNode = xmlDoc.CreateElement("CaliberKeyName1");
					xmlNode.InnerText = obj.CaliberKeyName1.ToString();
					xmlBudgetFormula.AppendChild(xmlNode);
					xmlNode = null;

					xmlNode = xmlDoc.CreateElement("CaliberCode1");
					xmlNode.InnerText = obj.CaliberCode1.ToString();
					xmlBudgetFormula.AppendChild(xmlNode);
					xmlNode = null;

					xmlNode = xmlDoc.CreateElement("CaliberName1");
					xmlNode.InnerText = obj.CaliberName1.ToString();
					xmlBudgetFormula.AppendChild(xmlNode);
					xmlNode = null;


					xmlNode = xmlDoc.CreateElement("CaliberKey2");
					xmlNode.InnerText = obj.CaliberKey2.ToString();
					xmlBudgetFormula.AppendChild(xmlNode);
					xmlNode = null;

					xmlNode = xmlDoc.CreateElement("CaliberKeyName2");
					xmlNode.InnerText = obj.CaliberKeyName2.ToString();
					xmlBudgetFormula.AppendChild(xmlNode);
					xmlNode = null;

					xmlNode = xmlDoc.CreateElement("CaliberCode2");
					xmlNode.InnerText = obj.CaliberCode2.ToString();
					xmlBudgetFormula.AppendChild(xmlNode);
					xmlNode = null;

					xmlNode = xmlDoc.CreateElement("CaliberName2");
					xmlNode.InnerText = obj.CaliberName2.ToString();
					xmlBudgetFormula.AppendChild(xmlNode);
					xmlNode = null;
    	
					xmlNode = xmlDoc.CreateElement("CaliberKey3");
					xmlNode.InnerText = obj.CaliberKey3.ToString();
					xmlBudgetFormula.AppendChild(xmlNode);
					xmlNode = null;

					xmlNode = xmlDoc.CreateElement("CaliberKeyName3");
					xmlNode.InnerText = obj.CaliberKeyName3.ToString();
					xmlBudgetFormula.AppendChild(xmlNode);
					xmlNode = null;

					xmlNode = xmlDoc.CreateElement("CaliberCode3");
					xmlNode.InnerText = obj.CaliberCode3.ToString();
					xmlBudgetFormula.AppendChild(xmlNode);
					xmlNode = null;

					xmlNode = xmlDoc.CreateElement("CaliberName3");
					xmlNode.InnerText = obj.CaliberName3.ToString();
					xmlBudgetFormula.AppendChild(xmlNode);
					xmlNode = null;

						xmlNode = xmlDoc.CreateElement("Period");
						xmlNode.InnerText = obj.Period.ToString();
						xmlBudgetFormula.AppendChild(xmlNode);
						xmlNode = null;

					xmlNode = xmlDoc.CreateElement("Expr");
					xmlNode.InnerText = obj.Expr.ToString();
					xmlBudgetFormula.AppendChild(xmlNode);
					xmlNode = null;
					// TmpTableName is written only when set, which ReadXml accepts because it
					// treats that element as optional.
					if (obj.TmpTableName != null)
					{
						xmlNode = xmlDoc.CreateElement("TmpTableName");
						xmlNode.InnerText = obj.TmpTableName.ToString();
						xmlBudgetFormula.AppendChild(xmlNode);
						xmlNode = null;
					}
					

					xmlNode = xmlDoc.CreateElement("Stamp");
					xmlNode.InnerText = obj.Stamp.ToString(); 
					xmlBudgetFormula.AppendChild(xmlNode);
					xmlNode = null;
					
					xmlBudgetFormulas.AppendChild(xmlBudgetFormula);
				}
				strXml = xmlDoc.InnerXml;	
				return strXml;
			}
			#endregion

	}
}
