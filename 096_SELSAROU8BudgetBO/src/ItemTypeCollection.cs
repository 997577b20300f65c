/*
 * Keeps ItemType objects both in the DictionaryBase table, keyed by ItemTypeCode, and in the
 * Values list, which fixes insertion order for enumeration and XML. Each mutating member changes
 * both, and Count reads the table. GetXml writes the list as an ItemTypes document with one
 * ItemType element per object, each holding five child elements. ReadXml parses that shape back
 * and appends through Add, so a GetXml result reads back in the same order.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// Summary description for ItemTypeCollection.
	/// </summary>
	public class ItemTypeCollection:DictionaryBase,IXmlSerialization
	{
		private ArrayList mValues;
		/// <summary>
		/// 构造函数
		/// </summary>
		public ItemTypeCollection()
		{
		}
		
		/// <summary>
		/// 向目录集合中添加对象
		/// </summary>
		/// <param name="obj"></param>
		public void Add(ItemType obj)
		{
			// The table add runs first, so a duplicate ItemTypeCode throws ArgumentException and
			// leaves the list unchanged.
			Dictionary.Add(obj.ItemTypeCode, obj);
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
		public void Remove(string itemtypecode)
		{
			// The object has to be fetched from the table before its key is removed, or the list
			// removal would have nothing to match.
			Values.Remove(Dictionary[itemtypecode]);
			Dictionary.Remove(itemtypecode);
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
		public bool Contains(string itemtypecode)
			{
			return Dictionary.Contains(itemtypecode);	
			}
		/// <summary>
		/// 返回集合项目
		/// </summary>
		public ItemType this[string itemtypecode]
		{
			get
			{
				return (ItemType)Dictionary[itemtypecode];
			}
			set
			{
				// Replaces the previous object in the list at its position, or appends a new entry.
				int i = Dictionary.Contains(itemtypecode) ? Values.IndexOf(Dictionary[itemtypecode]) : -1;
				// The value is stored under itemtypecode even when its own ItemTypeCode differs.
				Dictionary[itemtypecode]=value;
				if (i>=0) Values[i]=value; else Values.Add(value);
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
		/// Yields ItemType objects in insertion order, hiding the base enumerator of
		/// DictionaryEntry pairs.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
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

			ItemType obj;
			// Items are added to the current contents without clearing them first. Every field
			// element must exist, or reading InnerText of the null node throws
			// NullReferenceException.
			foreach(XmlNode  node in Root.ChildNodes)
			{
				obj = new ItemType();
				obj.ItemTypeCode = Convert.ToString(node.SelectSingleNode("ItemTypeCode").InnerText);
				obj.ItemTypeName = Convert.ToString(node.SelectSingleNode("ItemTypeName").InnerText);
				// End accepts true or false in any case, so the True and False that GetXml writes
				// read back correctly.
				obj.End = Convert.ToBoolean(node.SelectSingleNode("End").InnerText);
				// Source is read as a 16-bit integer and widened to int, so a stored value outside
				// -32768 to 32767 throws OverflowException on read.
				obj.Source = Convert.ToInt16(node.SelectSingleNode("Source").InnerText);
				obj.Stamp = Convert.ToString(node.SelectSingleNode("Stamp").InnerText);
				Add(obj);
				obj = null;
			}
		}

		
		/// <summary>
		/// ToString is called on each string property, so ItemTypeCode, ItemTypeName and Stamp must
		/// be non-null.
		/// </summary>
		public string GetXml()
		{
			XmlDocument  xmlDoc = new XmlDocument();
			xmlDoc.LoadXml("<ItemTypes></ItemTypes>");
			XmlElement Root = xmlDoc.DocumentElement;

			//遍历每一个对象
			foreach(ItemType obj in Values)
			{
				XmlElement objElement = xmlDoc.CreateElement("ItemType");
				#region XML节点
				XmlNode node;
				node= xmlDoc.CreateElement("ItemTypeCode");
				node.InnerText = obj.ItemTypeCode.ToString();
				objElement.AppendChild(node);
				node=null;
				node = xmlDoc.CreateElement("ItemTypeName");
				node.InnerText = obj.ItemTypeName.ToString();
				objElement.AppendChild(node);
				node=null;
				node = xmlDoc.CreateElement("End");
				node.InnerText = obj.End.ToString();
				objElement.AppendChild(node);
				node=null;
				node = xmlDoc.CreateElement("Source");
				node.InnerText = obj.Source.ToString();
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
