/*
 * Keeps SubjectContradistinguish_Detail objects in a DictionaryBase table and in the Values list,
 * updating both on each change, with Count taken from the table. The table key is composite: ID,
 * CaliberType and CaliberCode joined by #, and Remove, Contains and the indexer expect that joined
 * string. GetXml writes the list in insertion order, one element per object with four child
 * elements. ReadXml rebuilds objects from that shape and adds them, deriving each key again from
 * the fields it read.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// Summary description for SubjectContradistinguish_DetailCollection.
	/// </summary>
	public class SubjectContradistinguish_DetailCollection:DictionaryBase,IXmlSerialization
	{
		private ArrayList mValues;
		/// <summary>
		/// 构造函数
		/// </summary>
		public SubjectContradistinguish_DetailCollection()
		{
		}
		
		/// <summary>
		/// 向目录集合中添加对象
		/// </summary>
		/// <param name="obj"></param>
		public void Add(SubjectContradistinguish_Detail obj)
		{
			// An object with ID 7, CaliberType A and CaliberCode 01 is stored under 7#A#01. A
			// second object with the same three values throws ArgumentException before the list
			// changes.
			Dictionary.Add(obj.ID + "#" + obj.CaliberType + "#" + obj.CaliberCode, obj);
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
		/// <param name="key"></param>
		public void Remove(string key)
		{
			// Looks the object up before removing its key, because the list removal needs the
			// object itself.
			Values.Remove(Dictionary[key]);
			Dictionary.Remove(key);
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
		/// <param name="key"></param>
		/// <returns></returns>
		public bool Contains(string key)
		{
			return Dictionary.Contains(key);	
		}
		
		/// <summary>
		/// 返回集合项目
		/// </summary>
		public SubjectContradistinguish_Detail this[string key]
		{
			get
			{
				return (SubjectContradistinguish_Detail)Dictionary[key];
			}
			set
			{
				// Updates the dictionary and replaces the previous object in the list at its position.
				int i = Dictionary.Contains(key) ? Values.IndexOf(Dictionary[key]) : -1;
				// The key is used as given and is not checked against the value's ID, CaliberType
				// and CaliberCode.
				Dictionary[key]=value;
				if (i >= 0) Values[i]=value; else Values.Add(value);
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
			// Yields the detail objects in insertion order rather than the base class's
			// DictionaryEntry pairs.
			return Values.GetEnumerator();
		}

		#region 2.0新加

		public void ReadXml(string strXml)
		{
			XmlDocument xmlDoc = new XmlDocument();
			// Stops the parser from resolving external resources while it parses the string.
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(strXml);
			XmlElement Root = xmlDoc.DocumentElement;

			SubjectContradistinguish_Detail obj;
			// Appends to the current contents. Every child must carry all four field elements, or
			// reading InnerText on the missing node throws NullReferenceException.
			foreach(XmlNode  node in Root.ChildNodes)
			{
				obj = new SubjectContradistinguish_Detail();
				obj.ID = Convert.ToString(node.SelectSingleNode("ID").InnerText);
				obj.CaliberType = Convert.ToString(node.SelectSingleNode("CaliberType").InnerText);
				obj.CaliberCode = Convert.ToString(node.SelectSingleNode("CaliberCode").InnerText);
				obj.Stamp = Convert.ToString(node.SelectSingleNode("Stamp").InnerText);
				// Add derives the key from the fields just read, so a document that repeats an ID,
				// CaliberType and CaliberCode combination throws on the repeat.
				Add(obj);
				obj = null;
			}
		}

		
		/// <summary>
		/// Produces the shape ReadXml expects. ToString is called on each field, so ID,
		/// CaliberType, CaliberCode and Stamp must be non-null.
		/// </summary>
		public string GetXml()
		{
			XmlDocument  xmlDoc = new XmlDocument();
			xmlDoc.LoadXml("<SubjectContradistinguish_Details></SubjectContradistinguish_Details>");
			XmlElement Root = xmlDoc.DocumentElement;

			//遍历每一个对象
			foreach(SubjectContradistinguish_Detail obj in Values)
			{
				XmlElement objElement = xmlDoc.CreateElement("SubjectContradistinguish_Detail");
				#region XML节点
				XmlNode node;
				node= xmlDoc.CreateElement("ID");
				node.InnerText = obj.ID.ToString();
				objElement.AppendChild(node);
				node=null;
				node = xmlDoc.CreateElement("CaliberType");
				node.InnerText = obj.CaliberType.ToString();
				objElement.AppendChild(node);
				node=null;
				node = xmlDoc.CreateElement("CaliberCode");
				node.InnerText = obj.CaliberCode.ToString();
				objElement.AppendChild(node);
				node=null;
				node = xmlDoc.CreateElement("Stamp");
				node.InnerText = obj.Stamp.ToString();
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
