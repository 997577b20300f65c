/*
 * Stores Organ objects keyed by organ code in the inherited DictionaryBase hashtable and,
 * alongside it, in an ArrayList that sets the order seen by the int indexer, enumeration and XML
 * output. Add, Remove, Clear and both indexer setters write the two stores together, so a change
 * to one of them needs the matching change to the other. ReadXml parses one Organ from each child
 * of the document root and adds it through Add. GetXml writes the list back under an Organs root,
 * one Organ element per item.
 */
using System;
using System.Collections ;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework.Utility;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// Organ对象的集合;
	/// </summary>
	public class OrganCollection:DictionaryBase ,IXmlSerialization 
	{
		/// <summary>
		/// Created on first use by Values and holds the same Organ objects as the dictionary, in
		/// the order they were added or set.
		/// </summary>
		private System.Collections.ArrayList mValues;

		/// <summary>
		/// 构造函数;
		/// </summary>
		public OrganCollection()
		{
		}
        /// <summary>
        /// 清空集合中的所有Organ对象;
        /// </summary>
		public void Clear()
		{
			this.Dictionary.Clear();
			this.Values.Clear();
		}
		/// <summary>
		/// 将Organ对象放到集合中;
		/// </summary>
		/// <param name="obj">要增加的Organ对象;</param>
		public void Add(Organ obj)
		{
            // Dictionary.Add throws on a duplicate or null organ code before the list is touched,
            // so a rejected Organ ends up in neither store.
            this.Dictionary.Add(obj.OrganCode, obj);
			this.Values.Add(obj);
		}

		///<summary>
		///获取Organ对象的列表;
		///</summary>
		public ArrayList Values
		{
			get
			{
				// Lazy creation means no member needs a constructor step; the first call to Values
				// allocates the list.
				if(mValues == null)
				{
					mValues = new ArrayList();
				}
				return mValues;
			}
		}
		///<summary>
		///获取主键(主键为机构编码);
		///</summary>
		public ICollection Keys
		{
			get
			{
				return this.Dictionary.Keys;
			}
		}

		/// <summary>
		/// 通过机构编号从集合中删除指定的Organ对象;
		/// </summary>
        /// <param name="organcode">机构编号;</param>
		public void Remove(string organcode)
		{
            // The object is looked up through the dictionary so that the list removes the very
            // instance stored under this code; ArrayList.Remove drops only its first Equals match.
            this.Values.Remove(((Organ)this.Dictionary[organcode]));
            this.Dictionary.Remove(organcode);
		}

		/// <summary>
		/// 通过主键判断在集合中是否存在指定的Organ对象;
		/// </summary>
        /// <param name="organcode">机构编号</param>
		/// <returns>存在则返回true;不存在则返回false;</returns>
		public bool Contains(string organcode)
		{
            return this.Dictionary.Contains(organcode);
		}

		/// <summary>
		/// 通过指定的主键获取集合中的Organ对象;
		/// </summary>
        /// <param name="organcode">机构编号</param>
		/// <returns>存在则返回；不存在返回null;</returns>
		public Organ this[string organcode]
		{
			get
			{
				return (Organ)this.Dictionary[organcode];
			}
			set
			{
				// Replaces the old object in the list at its position, or appends a new key to the list.
				int i = this.Dictionary.Contains(organcode) ? this.Values.IndexOf(this.Dictionary[organcode]) : -1;
				this.Dictionary[organcode] = value;
				if (i >= 0) this.Values[i] = value; else this.Values.Add(value);
			}
		}
		/// <summary>
		/// 通过指定的索引获取集合中的Organ对象;
		/// </summary>
		/// <param name="i">索引值;</param>
		/// <returns>在集合的有效索引范围内答应对应的Organ对象;否则产时异常;</returns>
		public Organ this[int i]
		{
			get
			{
				// i is a position in Values, so it follows insertion order; an index outside
				// 0..Count-1 throws ArgumentOutOfRangeException.
				return ((Organ)this.Values [i]);
			}
			set
			{
				// Writes the list and remaps the dictionary from the old code to the new object.
				this.Dictionary.Remove(((Organ)this.Values[i]).OrganCode);
				this.Values[i] = value;
				this.Dictionary[value.OrganCode] = value;
			}
		}

		/// <summary>
		/// 获取集合中Organ对象的个数;
		/// </summary>
		public  int Count
		{
			get
			{
				// Count comes from the dictionary, which the indexer setters keep in step with Values.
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
			#region readxml
			// Parsed items are appended to the current contents, which are not cleared first, and
			// the root element's name is not checked.
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(strXml);

			XmlElement root = doc.DocumentElement;
			Organ item;
			foreach(XmlNode node  in root.ChildNodes)
			{
				item=new Organ();
				// Every child of the root must contain all fifteen elements read below; a missing
				// one makes SelectSingleNode return null, and reading its InnerText throws
				// NullReferenceException.
				item.OrganCode = Convert.ToString(node.SelectSingleNode("OrganCode").InnerText);
				item.OrganName = Convert.ToString(node.SelectSingleNode("OrganName").InnerText);
				// Convert.ToBoolean accepts "True" or "False" in any case, which is what
				// bool.ToString writes in GetXml; any other text throws FormatException.
				item.Owner = Convert.ToBoolean(node.SelectSingleNode("Owner").InnerText);
				item.Parent = Convert.ToBoolean(node.SelectSingleNode("Parent").InnerText);
				item.UpOrgan = Convert.ToBoolean(node.SelectSingleNode("UpOrgan").InnerText);
				item.AuditAuth = Convert.ToBoolean(node.SelectSingleNode("AuditAuth").InnerText);
				item.OrganClass = Convert.ToString(node.SelectSingleNode("OrganClass").InnerText);
				item.Server = Convert.ToString(node.SelectSingleNode("Server").InnerText);
				item.DataSource = Convert.ToString(node.SelectSingleNode("DataSource").InnerText);
				item.Year = Convert.ToString(node.SelectSingleNode("Year").InnerText);
				// Convert.ToInt16 throws FormatException for non-numeric text and
				// OverflowException for values outside -32768 to 32767.
				item.Source = Convert.ToInt16(node.SelectSingleNode("Source").InnerText);
				item.EMail = Convert.ToString(node.SelectSingleNode("EMail").InnerText);
				item.Tel = Convert.ToString(node.SelectSingleNode("Tel").InnerText);
				item.Mark = Convert.ToString(node.SelectSingleNode("Mark").InnerText);
				item.Stamp = Convert.ToString(node.SelectSingleNode("Stamp").InnerText);
				// Add keys by OrganCode, so a second child with the same code throws there while
				// the earlier children stay in the collection.
				this.Add(item);
				
				item = null;
			}
			#endregion
		}

		public string GetXml()
		{
			#region getxml
			XmlDocument doc = new XmlDocument();
			// The element names written below match the ones ReadXml looks up, in the same order;
			// an empty collection returns <Organs></Organs>.
			doc.LoadXml("<Organs></Organs>");
			XmlElement root = doc.DocumentElement;
			
			// Walks Values, so elements come out in list order rather than hashtable order.
			foreach(Organ item in this.Values)
			{
				XmlElement _xmlelement = doc.CreateElement("Organ");

				XmlNode node;
				
				node = doc.CreateElement("OrganCode");
				// OrganCode is dereferenced with ToString; the other string properties, which the
				// stored row may leave unset, are written as empty text when null.
				node.InnerText = item.OrganCode.ToString();
				_xmlelement.AppendChild (node);
				node = null;	
				
				node = doc.CreateElement("OrganName");
				node.InnerText = DataTypeConvert.ConvertToString(item.OrganName);
				_xmlelement.AppendChild (node);
				node = null;					

				node = doc.CreateElement("Owner");
				node.InnerText = item.Owner.ToString();
				_xmlelement.AppendChild (node);
				node = null;					
				
				node = doc.CreateElement("Parent");
				node.InnerText = item.Parent.ToString();
				_xmlelement.AppendChild (node);
				node = null;					

				node = doc.CreateElement("UpOrgan");
				node.InnerText = item.UpOrgan.ToString();
				_xmlelement.AppendChild (node);
				node = null;					
				
				node = doc.CreateElement("AuditAuth");
				node.InnerText = item.AuditAuth.ToString();
				_xmlelement.AppendChild (node);
				node = null;					
				
				node = doc.CreateElement("OrganClass");
				node.InnerText = DataTypeConvert.ConvertToString(item.OrganClass);
				_xmlelement.AppendChild (node);
				node = null;					
				
				node = doc.CreateElement("Server");
				node.InnerText = DataTypeConvert.ConvertToString(item.Server);
				_xmlelement.AppendChild (node);
				node = null;					
				
				node = doc.CreateElement("DataSource");
				node.InnerText = DataTypeConvert.ConvertToString(item.DataSource);
				_xmlelement.AppendChild (node);
				node = null;					
				
				node = doc.CreateElement("Year");
				node.InnerText = DataTypeConvert.ConvertToString(item.Year);
				_xmlelement.AppendChild (node);
				node = null;					
				
				node = doc.CreateElement("Source");
				node.InnerText = item.Source.ToString();
				_xmlelement.AppendChild (node);
				node = null;					
				
				node = doc.CreateElement("EMail");
				node.InnerText = DataTypeConvert.ConvertToString(item.EMail);
				_xmlelement.AppendChild (node);
				node = null;					
				
				node = doc.CreateElement("Tel");
				node.InnerText = DataTypeConvert.ConvertToString(item.Tel);
				_xmlelement.AppendChild (node);
				node = null;					
				
				node = doc.CreateElement("Mark");
				node.InnerText = DataTypeConvert.ConvertToString(item.Mark);
				_xmlelement.AppendChild (node);
				node = null;					
				
				node = doc.CreateElement("Stamp");
				node.InnerText = DataTypeConvert.ConvertToString(item.Stamp);
				_xmlelement.AppendChild (node);
				node = null;					
								

				root.AppendChild (_xmlelement);
			}
			return doc.InnerXml;
			#endregion
		}
		#endregion
	}
}
