/*
 * Stores Hypothesis records keyed by HypCode in the inherited dictionary and, in parallel, in an
 * insertion-ordered list, and converts them to and from XML. Add, Remove, Clear and the string
 * indexer change both stores together. Count reads the dictionary, and enumeration reads the list.
 * The string overload of ReadXml parses a document and hands its root to the element overload,
 * which does the per-record work, so a caller already holding an XmlElement can load from it
 * directly. GetXml writes the list back under a Hypothesiss root with the same child names.
 */
namespace SELSARO.U8.Budget.BO
{
	using System;
	using System.Xml;
	using U8.Budget.SystemFramework;
	using System.Collections;

	#region HypothesisCollection 假设清单类
	/// <summary>
	/// HypothesisCollection 假设清单类
	/// </summary>
	public class HypothesisCollection : System.Collections.DictionaryBase, IXmlSerialization 
	{
		#region 属性定义

		private System.Collections.ArrayList mValues;
		#endregion
		
		public HypothesisCollection()
		{
			
		}

		/// <summary>
		/// 添加一个Hypothesis_Base
		/// </summary>
		/// <param name="obj"></param>
		public void Add(Hypothesis obj)
		{
			// HypCode is the key, so a second record with the same code makes Add throw, and the
			// list is not changed.
			this.Dictionary.Add(obj.HypCode, obj);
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
		/// <param name="hypcode"></param>
		public void Remove(string hypcode)
		{
			// The dictionary lookup has to come first, because once the entry is removed nothing
			// finds the list item to drop.
			this.Values.Remove((Hypothesis)this.Dictionary[hypcode]);
			this.Dictionary.Remove(hypcode);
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
		/// <param name="hypcode"></param>
		/// <returns></returns>
		public bool Contains(string hypcode)
		{
			return this.Dictionary.Contains(hypcode);
		}

		/// <summary>
		/// 获取或设置对象
		/// </summary>
		/// <param name="hypcode"></param>
		/// <returns></returns>
		public Hypothesis this[string hypcode] 
		{
			get
			{
				return (Hypothesis)this.Dictionary[hypcode];
			}
			set
			{
				// The index is found before the overwrite, so replacing an existing code keeps its
				// position. A new code is appended.
				int i = this.Dictionary.Contains(hypcode) ? this.Values.IndexOf(this.Dictionary[hypcode]) : -1;
				this.Dictionary[hypcode] = value;
				if(i >= 0)
				{
					this.Values[i] = value;
				}
				else
				{
					this.Values.Add(value);
				}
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

      /// <summary>
      /// Every child of the given element must hold all eight elements read below. A missing one
      /// throws, and children processed before it stay added. Records are appended to any already
      /// present.
      /// </summary>
      public void ReadXml(XmlElement root)
        {
         
            foreach (XmlNode node in root.ChildNodes)
            {
                Hypothesis obj = new Hypothesis();
                
                obj.HypCode = Convert.ToString(node.SelectSingleNode("HypCode").InnerText);
                obj.HypName = Convert.ToString(node.SelectSingleNode("HypName").InnerText);
                // Convert.ToBoolean accepts the "True"/"False" text that bool.ToString produces in
                // GetXml.
                obj.End = Convert.ToBoolean(node.SelectSingleNode("End").InnerText);
                obj.HypValue = Convert.ToDouble(node.SelectSingleNode("HypValue").InnerText);
                // The Int16 range is -32768 to 32767, so text such as "40000" throws
                // OverflowException.
                obj.Source = Convert.ToInt16(node.SelectSingleNode("Source").InnerText);
                obj.HypType = Convert.ToInt16(node.SelectSingleNode("HypType").InnerText);
                obj.HypRemark = Convert.ToString(node.SelectSingleNode("HypRemark").InnerText);

                System.Xml.XmlNode dtp = node.SelectSingleNode("Stamp");
                obj.Stamp = Convert.ToString(dtp.InnerText);

                this.Add(obj);
                obj = null;
            }
        }


        public void ReadXml(string strXml)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Clearing the resolver keeps the parser from loading external DTDs or entities.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(strXml);
            
            XmlElement root = xmlDoc.DocumentElement;
            ReadXml(root);
        }

        public string GetXml()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<Hypothesiss></Hypothesiss>");
            XmlElement root = xmlDoc.DocumentElement;

            XmlElement xe;
            XmlNode xnode;
            // String properties are written with ToString and must be non-null. End, HypValue,
            // Source and HypType are value types, so they always write.
            foreach (Hypothesis obj in this.Values)
            {
                xe = xmlDoc.CreateElement("Hypothesis");

                xnode = xmlDoc.CreateElement("HypCode");
                xnode.InnerText = obj.HypCode.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("HypName");
                xnode.InnerText = obj.HypName.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("End");
                xnode.InnerText = obj.End.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("HypValue");
                xnode.InnerText = obj.HypValue.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("Source");
                xnode.InnerText = obj.Source.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("HypType");
                xnode.InnerText = obj.HypType.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("HypRemark");
                xnode.InnerText = obj.HypRemark.ToString();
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
