/*
 * Stores Regulatebills objects keyed by RBId in the inherited DictionaryBase hashtable and,
 * alongside it, in an ArrayList that sets the order seen by the int indexer, enumeration and XML
 * output. Both Add overloads, Remove, Clear and both indexer setters write the two stores
 * together, while the Sort overloads reorder only the list. ReadXml builds one Regulatebills from
 * each child of the document root and adds it through the single-item Add. GetXml writes the list
 * under a Regulatebillss root, one element per item, including display-name elements that ReadXml
 * does not read.
 */
using System;
using System.Collections;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework.Utility ;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 调整单Regulatebills对象的集合;
	/// </summary>
	public class RegulatebillsCollection:DictionaryBase, IXmlSerialization
	{
		/// <summary>
		/// Created on first use by Values; holds the same objects as the dictionary, in insertion
		/// order until a Sort call reorders it.
		/// </summary>
		private ArrayList mValues;
		/// <summary>
		/// 调整单集合的构造函数
		/// </summary>
		public RegulatebillsCollection()
		{
		}

		/// <summary>
		/// 将Regulatebills对象放到集合中;
		/// </summary>
		/// <param name="obj">要增加的Regulatebills对象;</param>
		public void Add(Regulatebills obj)
		{
            // A repeated RBId throws here before either store is written, so the failed call
            // leaves the collection unchanged.
            if (this.Dictionary.Contains(obj.RBId))
            {
                throw new System.Exception("机构间调整的目标机构的口径不允许存在上下级关系！");
            }
			this.Dictionary.Add(obj.RBId,obj);
			// The list append comes after the dictionary write, so the list only gains objects
			// that the dictionary accepted.
			this.Values.Add(obj);
		}

		/// <summary>
		/// 将另一集合中的Regulatebills对象放到集合中;
		/// </summary>
		/// <param name="objs">要增加的Regulatebills对象集合;</param>
		public void Add(RegulatebillsCollection objs)
		{
			// Items go straight to Dictionary.Add, so a repeated RBId raises ArgumentException
			// rather than the single-item Add's exception, and the items copied before it remain
			// in both stores.
			foreach(Regulatebills item in objs)
			{
				this.Dictionary.Add(item.RBId,item);
				this.Values.Add(item);
			}
		}

		///<summary>
		///获取Regulatebills对象的列表;
		///</summary>
		public ArrayList Values
		{
			get
			{
				// Lazy creation: the first access to Values allocates the list, so no constructor
				// step is needed.
				if(mValues == null)
				{
					mValues = new ArrayList();
				}
				return mValues;
			}
		}

		///<summary>
		///获取主键(主键为调整单ID);
		///</summary>
		public ICollection Keys
		{
			get
			{
				return this.Dictionary.Keys;
			}
		}

		/// <summary>
		/// 通过调整单ID从集合中删除指定的Regulatebills对象;
		/// </summary>
		/// <param name="rbid">业务ID;</param>
		public void Remove(string rbid)
		{
			// The object is looked up through the dictionary so that the list removes the exact
			// instance stored under rbid; ArrayList.Remove drops only the first Equals match.
			this.Values.Remove(((Regulatebills)this.Dictionary[rbid]));
			this.Dictionary.Remove(rbid);
		}

		/// <summary>
		/// 清空集合中的所有Regulatebills对象;
		/// </summary>
		public void Clear()
		{
			// Both the hashtable and the list are emptied so that Count and enumeration stay in
			// step.
			this.Dictionary.Clear();
			this.Values.Clear();
		}

		/// <summary>
		/// 通过主键判断在集合中是否存在指定的Regulatebills对象;
		/// </summary>
		/// <param name="rbid">主键值;</param>
		/// <returns>存在则返回true;不存在则返回false;</returns>
		public bool Contains(string rbid)
		{
			return this.Dictionary.Contains(rbid);
		}

		/// <summary>
		/// 对列表中的Regulatebills对象进行排序
		/// </summary>
		public void Sort()
		{
			// Reorders only Values, using each element's IComparable. The hashtable has no order,
			// so key lookups are unaffected, while the int indexer, enumeration and GetXml see the
			// new order. ArrayList.Sort throws InvalidOperationException if an element cannot be
			// compared.
			Values.Sort();
		}

		/// <summary>
		/// Does the same list-only reordering by the given comparer; a null comparer falls back to
		/// the elements' IComparable.
		/// </summary>
		public void Sort(System.Collections.IComparer comparer)
		{
			Values.Sort(comparer);
		}

		/// <summary>
		/// Sorts count elements starting at index and leaves the rest in place: index 2 and count 3
		/// reorder positions 2, 3 and 4 only. A range that falls outside the list throws.
		/// </summary>
		public void Sort(int index ,int count , System.Collections.IComparer comparer)
		{
			Values.Sort(index ,count , comparer);
		}

		/// <summary>
		/// 通过指定的主键获取集合中的Regulatebills对象;
		/// </summary>
		/// <param name="rbid">主键值;</param>
		/// <returns>存在则返回；不存在返回null;</returns>
		public Regulatebills this[string rbid]
		{
			get
			{
				return (Regulatebills)this.Dictionary[rbid];
			}
			set
			{
				// Replaces the old object in Values at its position, or appends for a new key.
				int i = this.Dictionary.Contains(rbid) ? this.Values.IndexOf(this.Dictionary[rbid]) : -1;
				this.Dictionary[rbid] = value;
				if (i >= 0) this.Values[i] = value; else this.Values.Add(value);
			}
		}

		/// <summary>
		/// 通过指定的索引获取集合中的Regulatebills对象;
		/// </summary>
		/// <param name="i">索引值;</param>
		/// <returns>在集合的有效索引范围内答应对应的Regulatebills对象;否则产时异常;</returns>
		public Regulatebills this[int i]
		{
			get
			{
				// i is a position in Values, so it reflects insertion order and any earlier Sort;
				// outside 0..Count-1 it throws ArgumentOutOfRangeException.
				return ((Regulatebills)this.Values [i]);
			}
			set
			{
				// Writes the list and moves the dictionary entry from the old object's key to the new one.
				this.Dictionary.Remove(((Regulatebills)this.Values[i]).RBId);
				this.Values[i] = value;
				this.Dictionary[value.RBId] = value;
			}
		}

		/// <summary>
		/// 获取集合中Regulatebills对象的个数;
		/// </summary>
		public  int Count
		{
			get
			{
				// Count is the dictionary's; both Add methods, Remove, Clear and both indexer setters
				// change the two stores together.
				return this.Dictionary.Count;
			}
		}

		/// <summary>
		/// 返回一个可用 for each 语句循环访问该集合的枚举器;
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return Values.GetEnumerator();
		}

		#region IXmlSerialization 成员

		public void ReadXml(string strXml)
		{
			
			// Parsed items are appended to the current contents, so call Clear first to replace
			// them. The root element's name is not checked.
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(strXml);

			XmlElement root = doc.DocumentElement;
			Regulatebills item;
			foreach(XmlNode node  in root.ChildNodes)
			{
				item=new Regulatebills();
				// Every child must contain each element looked up below; otherwise
				// SelectSingleNode returns null and reading its InnerText throws
				// NullReferenceException.
				item.RBId = DataTypeConvert.ConvertToString(node.SelectSingleNode("RBId").InnerText);
				item.BillCode = DataTypeConvert.ConvertToString(node.SelectSingleNode("BillCode").InnerText);
				item.ItemCode = DataTypeConvert.ConvertToString(node.SelectSingleNode("ItemCode").InnerText);
				item.TargetCode = DataTypeConvert.ConvertToString(node.SelectSingleNode("TargetCode").InnerText);
				item.FormCode = DataTypeConvert.ConvertToString(node.SelectSingleNode("FormCode").InnerText);
				item.CaliberKey1 = DataTypeConvert.ConvertToString(node.SelectSingleNode("CaliberKey1").InnerText);
				item.CaliberCode1 = DataTypeConvert.ConvertToString(node.SelectSingleNode("CaliberCode1").InnerText);
				item.CaliberKey2 = DataTypeConvert.ConvertToString (node.SelectSingleNode("CaliberKey2").InnerText);
				item.CaliberCode2 = DataTypeConvert.ConvertToString (node.SelectSingleNode("CaliberCode2").InnerText);
				item.CaliberKey3 = DataTypeConvert.ConvertToString (node.SelectSingleNode("CaliberKey3").InnerText);
				item.CaliberCode3 = DataTypeConvert.ConvertToString (node.SelectSingleNode("CaliberCode3").InnerText);
				// Period, PeriodType, Col and Row are read as Int16, and DOldValue and DNewValue
				// as decimal, all from the text that GetXml writes with ConvertToString.
				item.Period = DataTypeConvert.ConvertToInt16 (node.SelectSingleNode("Period").InnerText);
				item.PeriodType = DataTypeConvert.ConvertToInt16 (node.SelectSingleNode("PeriodType").InnerText);
				item.DOldValue = DataTypeConvert.ConvertToDecimal (node.SelectSingleNode("DOldValue").InnerText);
				item.DNewValue = DataTypeConvert.ConvertToDecimal(node.SelectSingleNode("DNewValue").InnerText);
				item.SOldValue = DataTypeConvert.ConvertToString(node.SelectSingleNode("SOldValue").InnerText);
				item.SNewValue = DataTypeConvert.ConvertToString(node.SelectSingleNode("SNewValue").InnerText);
				item.Reason = DataTypeConvert.ConvertToString(node.SelectSingleNode("Reason").InnerText);
				item.Col = DataTypeConvert.ConvertToInt16(node.SelectSingleNode("Col").InnerText);
				item.Row = DataTypeConvert.ConvertToInt16(node.SelectSingleNode("Row").InnerText);
				item.Stamp = DataTypeConvert.ConvertToString(node.SelectSingleNode("Stamp").InnerText);
				// Because the single-item Add is used, a repeated RBId in the XML throws its
				// duplicate exception, and the earlier children are already added.
				this.Add(item);

				item = null;
			}
		}

		public string GetXml()
		{
			XmlDocument doc = new XmlDocument();
			// An empty collection returns this root with no children.
			doc.LoadXml("<Regulatebillss></Regulatebillss>");
			XmlElement root = doc.DocumentElement;

			// Walks Values, so items are written in list order, including any Sort applied
			// beforehand.
			foreach(Regulatebills item in this.Values)
			{
				XmlElement _xmlelement = doc.CreateElement("Regulatebills");

				XmlNode node;

				node = doc.CreateElement("RBId");
				node.InnerText = DataTypeConvert.ConvertToString(item.RBId);
				_xmlelement.AppendChild (node);
				node = null;	

				node = doc.CreateElement("BillCode");
				node.InnerText = DataTypeConvert.ConvertToString(item.BillCode);
				_xmlelement.AppendChild (node);
				node = null;					

				node = doc.CreateElement("ItemCode");
				node.InnerText = DataTypeConvert.ConvertToString(item.ItemCode);
				_xmlelement.AppendChild (node);
				node = null;					

                // ItemName, TargetAlias, the six caliber name elements and PeriodName are written
                // for readers of the XML, but ReadXml does not read them, so a round trip does not
                // restore them.
                node = doc.CreateElement("ItemName");
                node.InnerText = DataTypeConvert.ConvertToString(item.ItemName);
                _xmlelement.AppendChild(node);
                node = null;

				node = doc.CreateElement("TargetCode");
				node.InnerText = DataTypeConvert.ConvertToString(item.TargetCode);
				_xmlelement.AppendChild (node);
				node = null;					
			
                node = doc.CreateElement("TargetAlias");
                node.InnerText = DataTypeConvert.ConvertToString(item.TargetAlias);
                _xmlelement.AppendChild(node);
                node = null;

				node = doc.CreateElement("FormCode");
				node.InnerText = DataTypeConvert.ConvertToString(item.FormCode);
				_xmlelement.AppendChild (node);
				node = null;					

				node = doc.CreateElement("CaliberKey1");
				node.InnerText = DataTypeConvert.ConvertToString(item.CaliberKey1);
				_xmlelement.AppendChild (node);
				node = null;		
			
                node = doc.CreateElement("CaliberKey1Name");
                node.InnerText = DataTypeConvert.ConvertToString(item.CaliberKey1Name);
                _xmlelement.AppendChild(node);
                node = null;

				node = doc.CreateElement("CaliberCode1");
				node.InnerText = DataTypeConvert.ConvertToString(item.CaliberCode1);
				_xmlelement.AppendChild (node);
				node = null;					
			
                node = doc.CreateElement("CaliberCode1Name");
                node.InnerText = DataTypeConvert.ConvertToString(item.CaliberCode1Name);
                _xmlelement.AppendChild(node);
                node = null;

				node = doc.CreateElement("CaliberKey2");
				node.InnerText = DataTypeConvert.ConvertToString(item.CaliberKey2);
				_xmlelement.AppendChild (node);
				node = null;				

                node = doc.CreateElement("CaliberKey2Name");
                node.InnerText = DataTypeConvert.ConvertToString(item.CaliberKey2Name);
                _xmlelement.AppendChild(node);
                node = null;

				node = doc.CreateElement("CaliberCode2");
				node.InnerText = DataTypeConvert.ConvertToString(item.CaliberCode2);
				_xmlelement.AppendChild (node);
				node = null;						

                node = doc.CreateElement("CaliberCode2Name");
                node.InnerText = DataTypeConvert.ConvertToString(item.CaliberCode2Name);
                _xmlelement.AppendChild(node);
                node = null;

				node = doc.CreateElement("CaliberKey3");
				node.InnerText = DataTypeConvert.ConvertToString(item.CaliberKey3);
				_xmlelement.AppendChild (node);
				node = null;				

                node = doc.CreateElement("CaliberKey3Name");
                node.InnerText = DataTypeConvert.ConvertToString(item.CaliberKey3Name);
                _xmlelement.AppendChild(node);
                node = null;

				node = doc.CreateElement("CaliberCode3");
				node.InnerText = DataTypeConvert.ConvertToString(item.CaliberCode3);
				_xmlelement.AppendChild (node);
				node = null;					

                node = doc.CreateElement("CaliberCode3Name");
                node.InnerText = DataTypeConvert.ConvertToString(item.CaliberCode3Name);
                _xmlelement.AppendChild(node);
                node = null;

				node = doc.CreateElement("Period");
				node.InnerText = DataTypeConvert.ConvertToString(item.Period);
				_xmlelement.AppendChild (node);
				node = null;					

				node = doc.CreateElement("PeriodType");
				node.InnerText = DataTypeConvert.ConvertToString(item.PeriodType);
				_xmlelement.AppendChild (node);
				node = null;					

                node = doc.CreateElement("PeriodName");
                node.InnerText = DataTypeConvert.ConvertToString(item.PeriodName);
                _xmlelement.AppendChild(node);
                node = null;

				node = doc.CreateElement("DOldValue");
				node.InnerText = DataTypeConvert.ConvertToString(item.DOldValue);
				_xmlelement.AppendChild (node);
				node = null;		

				node = doc.CreateElement("DNewValue");
				node.InnerText = DataTypeConvert.ConvertToString(item.DNewValue);
				_xmlelement.AppendChild (node);
				node = null;	

				node = doc.CreateElement("SOldValue");
				node.InnerText = DataTypeConvert.ConvertToString(item.SOldValue);
				_xmlelement.AppendChild (node);
				node = null;					

				node = doc.CreateElement("SNewValue");
				node.InnerText = DataTypeConvert.ConvertToString(item.SNewValue);
				_xmlelement.AppendChild (node);
				node = null;	

				node = doc.CreateElement("Reason");
				node.InnerText = DataTypeConvert.ConvertToString(item.Reason);
				_xmlelement.AppendChild (node);
				node = null;		

				// ReadXml finds elements by name, so the order of elements inside a Regulatebills
				// element does not matter when reading.
				node = doc.CreateElement("Col");
				node.InnerText = DataTypeConvert.ConvertToString(item.Col);
				_xmlelement.AppendChild (node);
				node = null;	

				node = doc.CreateElement("Row");
				node.InnerText = DataTypeConvert.ConvertToString(item.Row);
				_xmlelement.AppendChild (node);
				node = null;	

				node = doc.CreateElement("Stamp");
				node.InnerText = DataTypeConvert.ConvertToString(item.Stamp);
				_xmlelement.AppendChild (node);
				node = null;				
								

				root.AppendChild (_xmlelement);
			}
			return doc.InnerXml;
		}
		#endregion

	}
}
