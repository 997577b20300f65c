/*
 * Keeps users in a DictionaryBase keyed by the lowercased UserID, plus an insertion-ordered list,
 * so lookups, Contains, Remove and the indexer ignore letter case. Enumeration and GetXml follow
 * list order, and both ReadXml and GetXml lowercase the UserID text they handle.
 */
using System;
using System.Collections;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 用户集合类
	/// </summary>
	public class UserCollection:DictionaryBase , IXmlSerialization
	{
		/// <summary>
		/// Values keeps the items in insertion order next to the keyed Dictionary. Add, Remove,
		/// Clear and the string indexer update both together.
		/// </summary>
		private ArrayList mValues;
		/// <summary>
		/// 构造函数
		/// </summary>
		public UserCollection()
		{}

		/// <summary>
		/// 添加
		/// </summary>
		/// <param name="obj">用户实例</param>
		public void Add(User obj)
		{
			// The key is lowercased, but the stored User keeps its UserID as given. IDs that
			// differ only in case collide, so adding "Admin" after "admin" throws before the list
			// changes. A null UserID throws NullReferenceException.
			Dictionary.Add(obj.UserID.ToLower(),obj);
			Values.Add(obj);
		}


		/// <summary>
		/// 获得集合类值
		/// </summary>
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
		/// 返回用户Key集合以便使用foreach
		/// </summary>
		public ICollection Keys
		{
			get
			{
				return Dictionary.Keys;
			}
		}

		/// <summary>
		/// 根据用户编码从集合中删除
		/// </summary>
		/// <param name="userid">用户编码</param>
		public void Remove(string userid)
		{
			// An unknown ID yields a null lookup, and the dictionary removal does nothing.
			Values.Remove(((User)Dictionary[userid.ToLower()]));
			Dictionary.Remove(userid.ToLower());
		}

		/// <summary>
		/// 清空
		/// </summary>
		public void Clear()
		{
			Dictionary.Clear() ;
			Values.Clear();
		}

		/// <summary>
		/// 根据用户编码判断是否存在用户
		/// </summary>
		/// <param name="userid">用户编码</param>
		/// <returns></returns>
		public bool Contains(string userid) 
		{
			return(Dictionary.Contains(userid.ToLower()));
		}
		/// <summary>
		/// 读写集合中的值
		/// </summary>
		public User this[string userid]
		{
			get
			{
                return((User)Dictionary[userid.ToLower()]);
			}
			set
			{
				// The key is lowercased first, so setting "BOB" replaces the entry added as "bob"
				// in place and keeps its list position; a new ID is appended.
				int i = Dictionary.Contains(userid.ToLower()) ? Values.IndexOf(Dictionary[userid.ToLower()]) : -1;
				Dictionary[userid.ToLower()]= value;
				if (i >= 0) Values[i] = value; else Values.Add(value);
			}
		}

		/// <summary>
		/// 获得集合总数
		/// </summary>
		public int Count
		{
			get{return Dictionary.Count;}
		}

		/// <summary>
		/// 枚举器
		/// </summary>
		/// <returns></returns>
		public IEnumerator GetEnumerator()
		{
			return Values.GetEnumerator();
		}

		/// <summary>
		/// 从xml文档中转入
		/// </summary>
		/// <param name="strXml"></param>
		public void ReadXml(string strXml)
		{
			User user;
			System.Xml.XmlDocument oXmlDoc = new System.Xml.XmlDocument();
			oXmlDoc.XmlResolver = null;
			// No resolver is set, so external resources named in the input are not fetched.
			oXmlDoc.LoadXml(strXml);
			System.Xml.XmlElement oXmlElem = oXmlDoc.DocumentElement;
			foreach(System.Xml.XmlNode xmlnode in oXmlElem.ChildNodes)
			{
				user = new User();
                // The UserID is lowercased before it is stored on the User. If a UserID, UserName
                // or AuthID element is missing, SelectSingleNode returns null and the read throws,
                // with earlier users already added.
                user.UserID = Convert.ToString(xmlnode.SelectSingleNode("UserID").InnerText.ToLower());
                user.UserName = Convert.ToString(xmlnode.SelectSingleNode("UserName").InnerText);
                user.AuthID   = Convert.ToString(xmlnode.SelectSingleNode("AuthID").InnerText);
				this.Add(user);
				user = null;
			}
		}
		/// <summary>
		/// Writes UserID, UserName and AuthID for each user in list order, lowercasing the UserID,
		/// which ReadXml reads back the same way; each property must be non-null because ToString
		/// is called on it.
		/// </summary>
		public string GetXml()
		{
			//构造xml文档
  			System.Xml.XmlDocument oXmlDoc = new System.Xml.XmlDocument();
			oXmlDoc.LoadXml("<Users></Users>");
			System.Xml.XmlElement oXmlElem = oXmlDoc.DocumentElement;
			System.Xml.XmlElement root;
			System.Xml.XmlNode childNode;

			foreach(User obj in this.Values)
			{	
				root = oXmlDoc.CreateElement("User");
				childNode = oXmlDoc.CreateElement("UserID");
				childNode.InnerText = obj.UserID.ToString().ToLower();
				root.AppendChild(childNode);
				childNode = null;
                childNode = oXmlDoc.CreateElement("UserName");
                childNode.InnerText = obj.UserName.ToString();
                root.AppendChild(childNode);
                childNode = null;

                childNode = oXmlDoc.CreateElement("AuthID");
                childNode.InnerText = obj.AuthID.ToString();
                root.AppendChild(childNode);
                childNode = null;

				oXmlElem.AppendChild(root);
			}
			return oXmlDoc.InnerXml;
		}
	}
}
