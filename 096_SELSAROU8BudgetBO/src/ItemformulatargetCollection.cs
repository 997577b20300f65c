/*
 * Keeps item-to-target conversion entries in a DictionaryBase keyed by UID, plus an
 * insertion-ordered list, and serializes them to and from XML. Enumeration and GetXml follow list
 * order, while lookups, Contains(uid) and Count use the dictionary. A second Contains scans the
 * list for an item code and target code pair.
 */
using System;
using System.Collections;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	///ItemformulatargetCollection摘要说明。
	/// </summary>
	public class ItemformulatargetCollection:DictionaryBase , IXmlSerialization
	{
		/// <summary>
		/// Values keeps insertion order next to the UID-keyed Dictionary. Add, Remove, Clear and
		/// the indexer setter keep the two in step.
		/// </summary>
		private ArrayList mValues;
		/// <summary>
		/// 构造函数
		/// </summary>
		public ItemformulatargetCollection()
		{
		}

		/// <summary>
		/// 添加项目指标转换对应类实例
		/// </summary>
		/// <param name="obj">项目指标转换对应类实例</param>
		public void Add(Itemformulatarget obj)
		{
			// A duplicate UID makes the dictionary add throw before the list is touched, so the
			// two stores stay matched.
			Dictionary.Add(obj.UID,obj);
			Values.Add(obj);
		}


		/// <summary>
		/// 获得项目指标转换对应类集合类值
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
		/// 返回项目指标转换对应类Key集合以便使用foreach
		/// </summary>
		public ICollection Keys
		{
			get
			{
				return Dictionary.Keys;
			}
		}

		/// <summary>
		/// 根据GUID从集合中删除
		/// </summary>
		/// <param name="uid">主键（GUID）</param>
		public void Remove(string uid)
		{
			// The entry is looked up before the dictionary removal; for an absent UID the lookup
			// yields null and the dictionary removal does nothing.
			Values.Remove(((Itemformulatarget)Dictionary[uid]));
			Dictionary.Remove(uid);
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
		/// 根据GUID判断是否存在项目指标转换对应类
		/// </summary>
		/// <param name="uid">主键（GUID）</param>
		/// <returns></returns>
		public bool Contains(string uid) 
		{
			return(Dictionary.Contains(uid));
		}
		

		/// <summary>
		/// 根据项目编码和指标编码判断是否包含该项目指标转换
		/// </summary>
		/// <param name="itemCode"></param>
		/// <param name="targetCode"></param>
		/// <returns></returns>
		public bool Contains(string itemCode , string targetCode)
		{
			bool boolReturn = false;
			// Scans every entry even after a match, so the cost is linear in Count; a pair matches
			// only on exact, case-sensitive string equality.
			foreach(Itemformulatarget formulatarget in this.Values)
			{
				if((formulatarget.ItemCode == itemCode) && (formulatarget.TargetCode == targetCode))
				{
					boolReturn = true;
				}
			}

			return boolReturn;
		}

        /// <summary>
        /// 读写集合中的值
        /// </summary>
        public Itemformulatarget this[string uid]
		{
			get
			{
				return((Itemformulatarget)Dictionary[uid]);
			}
			set
			{
				// An existing UID keeps its list position: with entries A, B and C, assigning a
				// new value under B's UID replaces slot 1, while an unknown UID is appended at the
				// end.
				int i = Dictionary.Contains(uid) ? Values.IndexOf(Dictionary[uid]) : -1;
				Dictionary[uid]= value;
				if (i >= 0) Values[i] = value; else Values.Add(value);
			}
		}

		/// <summary>
		/// 获得集合总数
		/// </summary>
		public int Count
		{
			// Count comes from the dictionary, which matches the list as long as entries change
			// only through this class.
			get{return Dictionary.Count;}
		}
		/// <summary>
		/// 枚举器
		/// </summary>
		/// <returns></returns>
		public IEnumerator GetEnumerator()
		{
			// Yields Itemformulatarget objects in insertion order, not dictionary entries.
			return Values.GetEnumerator();
		}
		/// <summary>
		/// 从xml文档中转入
		/// </summary>
		/// <param name="strXml"></param>
		public void ReadXml(string strXml)
		{
			Itemformulatarget itemformulatarget;
			System.Xml.XmlDocument oXmlDoc = new System.Xml.XmlDocument();
			oXmlDoc.XmlResolver = null;
			// Parsed with no resolver, so external resources named in the input are not fetched.
			oXmlDoc.LoadXml(strXml);
			System.Xml.XmlElement oXmlElem = oXmlDoc.DocumentElement;
			foreach(System.Xml.XmlNode xmlnode in oXmlElem.ChildNodes)
			{
				itemformulatarget = new Itemformulatarget();
				// Each child must have UID, Name, ItemCode, TargetCode and Stamp elements. If one
				// is missing, SelectSingleNode returns null and the read throws
				// NullReferenceException, with earlier children already added.
				itemformulatarget.UID = Convert.ToString(xmlnode.SelectSingleNode("UID").InnerText);
				itemformulatarget.Name = Convert.ToString(xmlnode.SelectSingleNode("Name").InnerText);
				itemformulatarget.ItemCode = Convert.ToString(xmlnode.SelectSingleNode("ItemCode").InnerText);
				itemformulatarget.TargetCode = Convert.ToString(xmlnode.SelectSingleNode("TargetCode").InnerText);
				itemformulatarget.Stamp = Convert.ToString(xmlnode.SelectSingleNode("Stamp").InnerText);
				this.Add(itemformulatarget);
				itemformulatarget = null;
			}
		}
		/// <summary>
		/// 从xml文档中转出
		/// </summary>
		/// <returns></returns>
		public string GetXml()
		{
			//构造xml文档
  			System.Xml.XmlDocument oXmlDoc = new System.Xml.XmlDocument();
			oXmlDoc.LoadXml("<Itemformulatargets></Itemformulatargets>");
			System.Xml.XmlElement oXmlElem = oXmlDoc.DocumentElement;
			System.Xml.XmlElement root;
			System.Xml.XmlNode childNode;

			// Writes eight elements per entry, including FormName, ItemShow and TargetShow, which
			// ReadXml does not read back; every written property must be non-null because ToString
			// is called on it.
			foreach(Itemformulatarget itemformulatarget in this.Values)
			{
				root = oXmlDoc.CreateElement("Itemformulatarget");
				childNode = oXmlDoc.CreateElement("UID");
				childNode.InnerText = itemformulatarget.UID.ToString();
				root.AppendChild(childNode);
				childNode = null;
				childNode = oXmlDoc.CreateElement("Name");
				childNode.InnerText = itemformulatarget.Name.ToString();
				root.AppendChild(childNode);
				childNode = null;
				childNode = oXmlDoc.CreateElement("FormName");
				childNode.InnerText = itemformulatarget.FormName.ToString();
				root.AppendChild(childNode);
				childNode = null;
				childNode = oXmlDoc.CreateElement("ItemShow");
				childNode.InnerText = itemformulatarget.ItemShow.ToString();
				root.AppendChild(childNode);
				childNode = null;
				childNode = oXmlDoc.CreateElement("TargetShow");
				childNode.InnerText = itemformulatarget.TargetShow.ToString();
				root.AppendChild(childNode);
				childNode = null;
				childNode = oXmlDoc.CreateElement("ItemCode");
				childNode.InnerText = itemformulatarget.ItemCode.ToString();
				root.AppendChild(childNode);
				childNode = null;
				childNode = oXmlDoc.CreateElement("TargetCode");
				childNode.InnerText = itemformulatarget.TargetCode.ToString();
				root.AppendChild(childNode);
				childNode = null;
				childNode = oXmlDoc.CreateElement("Stamp");
				childNode.InnerText = itemformulatarget.Stamp.ToString();
				root.AppendChild(childNode);
				childNode = null;

				oXmlElem.AppendChild(root);
			}
			return oXmlDoc.InnerXml;
		}
	}
}
