/*
 * Holds AuthData records keyed by their UID and also keeps them in a separate list in the order
 * they were added. It converts the whole set to and from an XML string. Add, Remove, Clear and the
 * string indexer each update the inherited dictionary and the list together, so keyed lookups and
 * ordered enumeration see the same records. ReadXml parses each child of the root into a new
 * AuthData and passes it to Add. GetXml walks the list and writes one AuthData element per record
 * under an AuthDatas root, using the same element names ReadXml looks for.
 */
namespace SELSARO.U8.Budget.BO
{
	using System;
	using System.Xml;
	using U8.Budget.SystemFramework;
	using System.Collections;

	#region AuthDataCollection 权限清单类
	/// <summary>
	/// AuthDataCollection 权限清单类
	/// </summary>
	public class AuthDataCollection : System.Collections.DictionaryBase, IXmlSerialization 
	{
		#region 属性定义

		/// <summary>
		/// Insertion-ordered copy of the stored records. It is created on first use by the Values
		/// getter, so reach it through Values and not through this field.
		/// </summary>
		private System.Collections.ArrayList mValues;
		#endregion
		
		public AuthDataCollection()
		{
			
		}

		/// <summary>
		/// 添加一个AuthData_Base
		/// </summary>
		/// <param name="obj"></param>
		public void Add(AuthData obj)
		{
			// A null UID or a UID already present makes the dictionary throw before the list is
			// touched, so a failed add leaves both stores as they were.
			string key = obj.UID; 
			this.Dictionary.Add(key, obj);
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
		/// 删除一个用户对象
		/// </summary>
		/// <param name="uid"></param>
		public void Remove(string uid)
		{
			// The record must be looked up before its dictionary entry is removed, because the
			// lookup is what finds the list item to drop. For an absent UID the lookup yields null
			// and the dictionary removal does nothing.
			this.Values.Remove((AuthData)this.Dictionary[uid]);
			this.Dictionary.Remove(uid);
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
		/// <param name="uid"></param>
		/// <returns></returns>
		public bool Contains(string uid)
		{
			return this.Dictionary.Contains(uid);
		}

		/// <summary>
		/// 获取或设置对象
		/// </summary>
		/// <param name="uid"></param>
		/// <returns></returns>
		public AuthData this[string uid] 
		{
			get
			{
				return (AuthData)this.Dictionary[uid];
			}
			set
			{
				// The record's position in Values is found before the dictionary entry is
				// overwritten, since afterwards the lookup would return the new value. With
				// records keyed A, B and C, setting this["B"] replaces the item at index 1, and
				// Values stays three long. A new key is appended instead.
				int i = this.Dictionary.Contains(uid) ? this.Values.IndexOf(this.Dictionary[uid]) : -1;
				this.Dictionary[uid] = value;
				if (i >= 0)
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
				// Read from the dictionary. It equals Values.Count as long as records change only
				// through this class's own members.
				return this.Dictionary.Count;
			}
		}

		/// <summary>
		/// 获取迭代器
		/// </summary>
		/// <returns></returns>
		public IEnumerator GetEnumerator()
		{
			// Enumerates the list, so a foreach over a variable of this class yields AuthData
			// objects in insertion order rather than DictionaryEntry pairs.
			return this.Values.GetEnumerator();
		}

        public void ReadXml(string strXml)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Clearing the resolver stops the parser from fetching any external DTD or entity the
            // input refers to.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(strXml);

            XmlElement root = xmlDoc.DocumentElement;

            // Each child of the root must contain every element read below. A missing one makes
            // SelectSingleNode return null and the InnerText access throw, and records from
            // earlier children stay added. Records are appended to what the collection already
            // holds, so a UID already present makes Add throw.
            foreach (XmlNode node in root.ChildNodes)
            {
                AuthData obj = new AuthData();

                obj.UID = Convert.ToString(node.SelectSingleNode("UID").InnerText);
                obj.RelAuthID = Convert.ToString(node.SelectSingleNode("RelAuthID").InnerText);
                obj.UserID = Convert.ToString(node.SelectSingleNode("UserID").InnerText);
                // Convert.ToBoolean accepts "True" or "False" in any letter case, which matches
                // the bool.ToString text that GetXml writes. Any other text throws
                // FormatException.
                obj.IsGroup = Convert.ToBoolean(node.SelectSingleNode("IsGroup").InnerText);

                obj.AuthKey1 = Convert.ToString(node.SelectSingleNode("AuthKey1").InnerText);
                obj.AuthCode1 = Convert.ToString(node.SelectSingleNode("AuthCode1").InnerText);
                obj.AuthKey2 = Convert.ToString(node.SelectSingleNode("AuthKey2").InnerText);
                obj.AuthCode2 = Convert.ToString(node.SelectSingleNode("AuthCode2").InnerText);
                obj.AuthKey3 = Convert.ToString(node.SelectSingleNode("AuthKey3").InnerText);
                obj.AuthCode3 = Convert.ToString(node.SelectSingleNode("AuthCode3").InnerText);
                obj.AuthKey4 = Convert.ToString(node.SelectSingleNode("AuthKey4").InnerText);
                obj.AuthCode4 = Convert.ToString(node.SelectSingleNode("AuthCode4").InnerText);

                obj.Auths = Convert.ToString(node.SelectSingleNode("Auths").InnerText);
                this.Add(obj);
                obj = null;
            }

        }

        public string GetXml()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<AuthDatas></AuthDatas>");
            XmlElement root = xmlDoc.DocumentElement;

            XmlElement xe;
            XmlNode xnode;
            // Every string property is written with ToString, so each must be non-null. The
            // element order here differs from ReadXml's read order, which does not matter because
            // ReadXml finds children by name.
            foreach (AuthData obj in this.Values)
            {
                xe = xmlDoc.CreateElement("AuthData");

                xnode = xmlDoc.CreateElement("UID");
                xnode.InnerText = obj.UID.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("UserID");
                xnode.InnerText = obj.UserID.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("IsGroup");
                xnode.InnerText = obj.IsGroup.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("RelAuthID");
                xnode.InnerText = obj.RelAuthID.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("AuthKey1");
                xnode.InnerText = obj.AuthKey1.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("AuthCode1");
                xnode.InnerText = obj.AuthCode1.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("AuthKey2");
                xnode.InnerText = obj.AuthKey2.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("AuthCode2");
                xnode.InnerText = obj.AuthCode2.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("AuthKey3");
                xnode.InnerText = obj.AuthKey3.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("AuthCode3");
                xnode.InnerText = obj.AuthCode3.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("AuthKey4");
                xnode.InnerText = obj.AuthKey4.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("AuthCode4");
                xnode.InnerText = obj.AuthCode4.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("Auths");
                xnode.InnerText = obj.Auths.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                root.AppendChild(xe); 
            }

            // The document was loaded from a bare element, so InnerXml has no XML declaration.
            return xmlDoc.InnerXml;
        }
	}
	#endregion 
}
