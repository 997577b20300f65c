using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// Summary description for AuthRelationCollection.
	/// </summary>
	public class AuthRelationCollection:DictionaryBase,IXmlSerialization
	{
		/// <summary>
		/// Insertion-ordered mirror of the dictionary; Add and Remove keep both in step, and
		/// enumeration and the int indexer read from this list.
		/// </summary>
		private ArrayList mValues;
		/// <summary>
		/// 构造函数
		/// </summary>
		public AuthRelationCollection()
		{
			
		}
		
		/// <summary>
		/// 向目录集合中添加对象
		/// </summary>
		/// <param name="obj"></param>
		public void Add(AuthRelation obj)
		{
			// RelAuthID is the dictionary key, so a duplicate or null ID makes Dictionary.Add
			// throw before the list is touched.
			string key = obj.RelAuthID;
			Dictionary.Add(key, obj);
			Values.Add(obj);
		}
		/// <summary>
		/// 返回列表对象
		/// </summary>
		public ArrayList Values
		{
			get
			{
				if (mValues==null)
				{
					mValues = new ArrayList();
				}
				return mValues;
			}
		}
		/// <summary>
		/// 返回键得集合
		/// </summary>
		public ICollection Keys
		{
			get
			{
				return Dictionary.Keys;
			}
		}
		/// <summary>
		/// 根据键删除对应值
		/// </summary>
		/// <param name="RelAuthID"></param>
		public void Remove(string RelAuthID)
		{
			// The list entry is removed first, while the key still finds the object; an unknown
			// key removes nothing from either store.
			Values.Remove(Dictionary[RelAuthID]);
			Dictionary.Remove(RelAuthID);
		}
		/// <summary>
		/// 清除集合中的值
		/// </summary>
		public void Clear()
		{
			Dictionary.Clear();
			Values.Clear();
		}

		/// <summary>
		/// 是否包含指定键的值
		/// </summary>
		/// <param name="RelAuthID"></param>
		/// <returns></returns>
		public bool Contains(string RelAuthID)
		{
			return Dictionary.Contains(RelAuthID);	
		}
		
		/// <summary>
		/// 返回集合项目
		/// </summary>
		public AuthRelation this[string RelAuthID]
		{
			get
			{
				return (AuthRelation)Dictionary[RelAuthID];
			}
			set
			{
				// The list entry of the old object for that key is replaced in place; a new key
				// appends to the list.
				int idx = Dictionary.Contains(RelAuthID) ? Values.IndexOf(Dictionary[RelAuthID]) : -1;
				Dictionary[RelAuthID]=value;
				if (idx >= 0) Values[idx] = value; else Values.Add(value);
			}
		}
		public AuthRelation this[int i]
		{
			get
			{
				// Reads mValues directly, so before any Add this throws rather than creating the
				// list.
				return (AuthRelation)mValues[i];
			}
			set
			{
				// Replaces the list entry and moves the dictionary entry to the new RelAuthID.
				Dictionary.Remove(((AuthRelation)mValues[i]).RelAuthID);
				mValues[i] = value;
				Dictionary[value.RelAuthID] = value;
			}
		}
		/// <summary>
		/// 返回计数
		/// </summary>
		public int Count
		{
			get
			{
				return Dictionary.Count;
			}
		}
		/// <summary>
		/// 枚举数
		/// </summary>
		/// <returns>返回列表的枚举数</returns>
		public IEnumerator GetEnumerator()
		{
			return Values.GetEnumerator();
		}

		#region 2.0新加
		/// <summary>
		/// 读取XML
		/// </summary>
		/// <param name="strXml"></param>
		public void ReadXml(string strXml)
		{
			XmlDocument xmlDoc = new XmlDocument();
			// No resolver, so external DTDs and entities in the input are not fetched while
			// loading.
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(strXml);
			XmlElement Root = xmlDoc.DocumentElement;

			AuthRelation obj;
			// Every child element of the root is one record; a missing field element makes
			// SelectSingleNode return null and the read throws. Records are added to what is
			// already held, and a repeated RelAuthID throws.
			foreach(XmlNode  node in Root.ChildNodes)
			{
				obj = new AuthRelation();
				obj.RelAuthID = Convert.ToString(node.SelectSingleNode("RelAuthID").InnerText);
				obj.RelAuthKey1 = Convert.ToString(node.SelectSingleNode("RelAuthKey1").InnerText);
				obj.RelAuthKey2 = Convert.ToString(node.SelectSingleNode("RelAuthKey2").InnerText);
				obj.RelAuthKey3 = Convert.ToString(node.SelectSingleNode("RelAuthKey3").InnerText);
				obj.RelAuthKey4 = Convert.ToString(node.SelectSingleNode("RelAuthKey4").InnerText);
				Add(obj);
				obj = null;
			}
		}

		/// <summary>
		/// 获得XML
		/// </summary>
		/// <returns></returns>
		public string GetXml()
		{
			XmlDocument  xmlDoc = new XmlDocument();
			xmlDoc.LoadXml("<AuthRelations></AuthRelations>");
			XmlElement Root = xmlDoc.DocumentElement;

			//遍历每一个对象
			foreach(AuthRelation obj in Values)
			{
				XmlElement objElement = xmlDoc.CreateElement("AuthRelation");
				#region XML节点
				XmlNode node;
				// RelAuthID is written twice per record; ReadXml takes only the first match, so
				// both copies must hold the same value.
				node= xmlDoc.CreateElement("RelAuthID");
				node.InnerText = obj.RelAuthID.ToString();
				objElement.AppendChild(node);
				node=null;
				node = xmlDoc.CreateElement("RelAuthID");
				node.InnerText = obj.RelAuthID.ToString();
				objElement.AppendChild(node);
				node=null;
				node = xmlDoc.CreateElement("RelAuthKey1");
				node.InnerText = obj.RelAuthKey1.ToString();
				objElement.AppendChild(node);
				node=null;
				node = xmlDoc.CreateElement("RelAuthKey2");
				node.InnerText = obj.RelAuthKey2.ToString();
				objElement.AppendChild(node);
				node=null;
				node = xmlDoc.CreateElement("RelAuthKey3");
				node.InnerText = obj.RelAuthKey3.ToString();
				objElement.AppendChild(node);
				node=null;
				node = xmlDoc.CreateElement("RelAuthKey4");
				node.InnerText = obj.RelAuthKey4.ToString();
				objElement.AppendChild(node);
				node=null;
				#endregion
				Root.AppendChild(objElement);
			}
			return xmlDoc.InnerXml;
		}
		#endregion
	}
}
