/*
 * Stores TargetGroup objects keyed by group code in the inherited DictionaryBase hashtable and in
 * a parallel ArrayList that sets the order for the int indexer, enumeration and GetXml; Add and
 * Remove each update both stores. LoadXml builds one TargetGroup per child of the document root,
 * including its nested TargetCollection. GetXml writes the groups back under a TargetGroups root
 * with the same element names and embeds each group's target XML.
 */
using System;
using System.Collections ;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// TargetGroup对象的集合;
	/// </summary>
	public class TargetGroupCollection:DictionaryBase 
	{
		private ArrayList mValues;

		/// <summary>
		/// 构造函数;
		/// </summary>
		public TargetGroupCollection()
		{
		}
		/// <summary>
		/// Writes the hashtable, keyed by Code, before the list, so a duplicate or null Code throws
		/// in Dictionary.Add and leaves the list unchanged.
		/// </summary>
		public void Add(TargetGroup obj)
		{
			this.Dictionary.Add(obj.Code,obj);
			this.Values.Add(obj);
		}
		///<summary>
		///获取TargetGroup对象的列表;
		///</summary>
		public ArrayList Values
		{
			get
			{
				if(mValues == null)
				{
					mValues = new ArrayList();
				}
				return mValues;
			}
		}

		///<summary>
		///获取主键(主键为指标组编码);
		///</summary>
		public ICollection Keys
		{
			get
			{
				return this.Dictionary.Keys;
			}
		}

		/// <summary>
		/// 通过指定的主键从集合中删除指定的TargetGroup对象;
		/// </summary>
		/// <param name="sCode">指标组编码;</param>
		public void Remove(string sCode)
		{
			this.Values.Remove(((TargetGroup)this.Dictionary[sCode]));
			this.Dictionary.Remove(sCode);
		}
		
		/// <summary>
		/// 通过主键判断在集合中是否存在指定的TargetGroup对象;
		/// </summary>
		/// <param name="sCode">主键值;</param>
		/// <returns>存在则返回true;不存在则返回false;</returns>
		public bool Contains(string sCode)
		{
			return this.Dictionary.Contains(sCode);
		}
		/// <summary>
		/// 通过指定的主键获取集合中的TargetGroup对象;
		/// </summary>
		/// <param name="sCode">主键值;</param>
		/// <returns>存在则返回；不存在返回null;</returns>
		public TargetGroup this[string sCode]
		{
			get
			{
				return (TargetGroup)this.Dictionary[sCode];
			}
		}

		/// <summary>
		/// 通过指定的索引获取集合中的TargetGroup对象;
		/// </summary>
		/// <param name="index">索引值;</param>
		/// <returns>在集合的有效索引范围内答应对应的TargetGroup对象;否则产时异常;</returns>
		public TargetGroup this[int index]
		{
			get
			{
				// index is a position in Values, which follows insertion order; outside 0..Count-1
				// it throws ArgumentOutOfRangeException.
				return ((TargetGroup)this.Values [index]);
			}
		}

		/// <summary>
		/// 获取集合中TargetGroup对象的个数;
		/// </summary>
		public  int Count
		{
			get
			{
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

		#region XML 序列化

		public void LoadXml(string strXml)
		{

			// Parsed groups are appended to the current contents, and the root's name is not
			// checked. Each child must contain every element looked up below, or InnerText is read
			// on null and throws.
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(strXml);

			XmlElement root = doc.DocumentElement;
			TargetGroup item;
			TargetCollection targets;
			foreach(XmlNode node  in root.ChildNodes)
			{
				item=new TargetGroup();
				item.Code = Convert.ToString(node.SelectSingleNode("TargetGroupCode").InnerText);
				item.Name = Convert.ToString(node.SelectSingleNode("TargetGroupName").InnerText);
				// The flags compare lowercased text with "true", so any other text, including
				// empty text, reads as false instead of throwing; the "True" written by GetXml
				// reads as true.
				if (Convert.ToString(node.SelectSingleNode("IsDefaultFormula").InnerText).ToLower() == "true")
					item.IsDefaultformula = true;
				else
					item.IsDefaultformula = false;
				if (Convert.ToString(node.SelectSingleNode("IsPeriodicity").InnerText).ToLower() == "true")
					item.IsPeriodicity = true;
				else
					item.IsPeriodicity = false;
				if (Convert.ToString(node.SelectSingleNode("IsTotal").InnerText).ToLower() == "true")
					item.IsTotal = true;
				else
					item.IsTotal = false;
				item.TargetType = Convert.ToInt16(node.SelectSingleNode("TargetType").InnerText);
				// Source is read as an Int16 code and mapped to the enum by BGEnum.ToSourceEnum;
				// GetXml writes it back as Convert.ToInt16 of the enum.
				item.Source = BGEnum.ToSourceEnum(Convert.ToInt16(node.SelectSingleNode("Source").InnerText));
				item.Stamp = Convert.ToString(node.SelectSingleNode("Stamp").InnerText);
				
				// Each group gets its own TargetCollection, built with the group code and loaded
				// from the outer XML of this child's Targets element.
				targets = new TargetCollection(item.Code);
				targets.LoadXml (node.SelectSingleNode("Targets").OuterXml);
				item.Targets = targets;
				targets = null;


				// A repeated TargetGroupCode throws in Add, and the earlier groups are already in
				// the collection.
				this.Add(item);
				
				item = null;
			}
		}

		public string GetXml()
		{
			#region getxml
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<TargetGroups></TargetGroups>");
			XmlElement root = doc.DocumentElement;
			
			foreach(TargetGroup item in this.Values)
			{
				XmlElement _xmlelement = doc.CreateElement("TargetGroup");

				XmlNode node;
				
				node = doc.CreateElement("TargetGroupCode");
				node.InnerText = item.Code;
				_xmlelement.AppendChild (node);
				node = null;	
				
				node = doc.CreateElement("TargetGroupName");
				node.InnerText = item.Name;
				_xmlelement.AppendChild (node);
				node = null;					
				
				node = doc.CreateElement("IsPeriodicity");
				node.InnerText = item.IsPeriodicity.ToString();
				_xmlelement.AppendChild (node);
				node = null;					

				node = doc.CreateElement("IsDefaultFormula");
				node.InnerText = item.IsDefaultformula.ToString();
				_xmlelement.AppendChild (node);
				node = null;					

				node = doc.CreateElement("IsTotal");
				node.InnerText = item.IsTotal.ToString();
				_xmlelement.AppendChild (node);
				node = null;					

				node = doc.CreateElement("TargetType");
				node.InnerText = item.TargetType.ToString();
				_xmlelement.AppendChild (node);
				node = null;					
				
				node = doc.CreateElement("Source");
				node.InnerText = Convert.ToInt16(item.Source).ToString();
				_xmlelement.AppendChild (node);
				node = null;					

				node = doc.CreateElement("Stamp");
				node.InnerText = item.Stamp.ToString();
				_xmlelement.AppendChild (node);
				node = null;					

				// The Targets wrapper made here is discarded and only the first child of the
				// parsed target XML is appended, so LoadXml finds it again only if
				// TargetCollection.GetXml's root element is named Targets.
				node = doc.CreateElement("Targets");
				node.InnerXml = item.Targets.GetXml();
				_xmlelement.AppendChild (node.ChildNodes[0]);
				node = null;
								

				root.AppendChild (_xmlelement);
			}
			return doc.InnerXml;
			#endregion
		}


		#endregion
	}
}
