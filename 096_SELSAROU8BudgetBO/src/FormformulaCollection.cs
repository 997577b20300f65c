/*
 * Keeps Formformula records keyed by ID in the inherited dictionary, with a parallel list that
 * preserves insertion order. It turns the set into an XML string and back. Add, Remove, Clear and
 * the string indexer update both stores together; lookups use the dictionary, while enumeration
 * and GetXml use the list. ReadXml builds one Formformula per child of the root, gives an ID to
 * any record that arrives without one, and passes it through Add. GetXml writes each record as a
 * Formformula element under a Formformulas root, using the names ReadXml expects.
 */
namespace SELSARO.U8.Budget.BO
{
	using System;
	using System.Xml;
	using U8.Budget.SystemFramework;
	using System.Collections;

	#region FormformulaCollection Formformula清单类
	/// <summary>
	/// FormformulaCollection Formformula清单类
	/// </summary>
	public class FormformulaCollection : System.Collections.DictionaryBase, IXmlSerialization 
	{
		#region 属性定义

		private System.Collections.ArrayList mValues;
		#endregion
		
		public FormformulaCollection()
		{
			
		}

		/// <summary>
		/// 添加一个Formformula_Base
		/// </summary>
		/// <param name="obj"></param>
		public void Add(Formformula obj)
		{
			// A duplicate ID makes the dictionary throw before the list is appended, so a failed
			// add changes neither store.
			this.Dictionary.Add(obj.ID, obj);
			this.Values.Add(obj);
		}

		/// <summary>
		/// 返回对象集
		/// </summary>
		public ArrayList Values
		{
			get
			{
				if(this.mValues == null)
				{
					this.mValues = new ArrayList();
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

		/// <summary>
		/// 删除一个对象
		/// </summary>
		/// <param name="id"></param>
		public void Remove(string id)
		{
			// Must run before the dictionary removal, because the dictionary is what locates the
			// record to drop from the list.
			this.Values.Remove((Formformula)this.Dictionary[id]);
			this.Dictionary.Remove(id);
		}

		/// <summary>
		/// 清除所有对象
		/// </summary>
		public void Clear()
		{
			this.Dictionary.Clear(); 
			this.Values.Clear();
		}
		
		/// <summary>
		/// 判断是否包含
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool Contains(string id)
		{
			return this.Dictionary.Contains(id);
		}

		/// <summary>
		/// 获取或设置对象
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public Formformula this[string id] 
		{
			get
			{
				return (Formformula)this.Dictionary[id];
			}
			set
			{
				// The position is taken before the overwrite, so a replaced record keeps its slot
				// in the order. An unknown ID is appended instead.
				int i = this.Dictionary.Contains(id) ? this.Values.IndexOf(this.Dictionary[id]) : -1;
				this.Dictionary[id] = value;
				if (i >= 0) this.Values[i] = value; else this.Values.Add(value);
			}
		}

		/// <summary>
		/// 获取集合长度
		/// </summary>
		public int Count
		{
			get
			{
				return this.Dictionary.Count;
			}
		}

		/// <summary>
		/// 获取迭代器
		/// </summary>
		/// <returns></returns>
		public IEnumerator GetEnumerator()
		{
			return this.Values.GetEnumerator();
		}

        public void ReadXml(string strXml)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Clearing the resolver keeps the parser from loading external DTDs or entities.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(strXml);

            XmlElement root = xmlDoc.DocumentElement;

            foreach (XmlNode node in root.ChildNodes)
            {
                Formformula obj = new Formformula();

                obj.ID = Convert.ToString(node.SelectSingleNode("ID").InnerText);
                // An empty ID is replaced with a fresh GUID string, so several records read
                // without IDs still get distinct keys and do not collide in Add. GetXml later
                // writes that GUID out, so it survives a round trip.
                if (obj.ID == "")
                    obj.ID = Guid.NewGuid().ToString();
                obj.FormCode = Convert.ToString(node.SelectSingleNode("FormCode").InnerText);
                // Convert.ToInt32 throws FormatException on empty or non-numeric text and
                // OverflowException outside the Int32 range.
                obj.Type = Convert.ToInt32(node.SelectSingleNode("Type").InnerText);
                obj.ErrInfo = Convert.ToString(node.SelectSingleNode("ErrInfo").InnerText);
                obj.Formula = Convert.ToString(node.SelectSingleNode("Formula").InnerText);
                obj.Stamp = Convert.ToString(node.SelectSingleNode("Stamp").InnerText);
                
                this.Add(obj);
                obj = null;
            }
        }

        public string GetXml()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<Formformulas></Formformulas>");
            XmlElement root = xmlDoc.DocumentElement;

            XmlElement xe;
            XmlNode xnode;
            // Every string property is written with ToString, so each must be non-null.
            foreach (Formformula obj in this.Values)
            {
                xe = xmlDoc.CreateElement("Formformula");

                xnode = xmlDoc.CreateElement("ID");
                xnode.InnerText = obj.ID.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("FormCode");
                xnode.InnerText = obj.FormCode.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("Type");
                xnode.InnerText = obj.Type.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("ErrInfo");
                xnode.InnerText = obj.ErrInfo.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("Formula");
                xnode.InnerText = obj.Formula.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("Stamp");
                xnode.InnerText = obj.Stamp.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                root.AppendChild(xe);
            }

            return xmlDoc.InnerXml;
        }
	}
	#endregion 


}
