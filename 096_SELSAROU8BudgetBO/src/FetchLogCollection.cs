/*
 * Keeps FetchLog objects in two structures at once: the DictionaryBase table keyed by FLId, used
 * for lookup, Contains and Remove, and the Values list, which fixes insertion order for
 * enumeration and XML output. The mutating members update both so they stay in step, and Count is
 * read from the table. GetXml writes the list as a FetchLogs document with one FetchLog element
 * per object. ReadXml parses such a document back and appends each object through Add.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// Summary description for FetchLogCollection.
	/// </summary>
	public class FetchLogCollection:DictionaryBase,IXmlSerialization
	{
		/// <summary>
		/// Created on first use by the Values getter; code in this class goes through Values rather
		/// than this field, so the field is never read while still null.
		/// </summary>
		private ArrayList mValues;
		/// <summary>
		/// 构造函数
		/// </summary>
		public FetchLogCollection()
		{
		}
		
		/// <summary>
		/// 向目录集合中添加对象
		/// </summary>
		/// <param name="obj"></param>
		public void Add(FetchLog obj)
		{
			// The table add runs first, so a duplicate FLId throws ArgumentException before the
			// list is touched, and the two stay in step.
			Dictionary.Add(obj.FLId, obj);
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
		public void Remove(string flid)
		{
			// The object is fetched through the table before its key is removed; after the removal
			// it could no longer be found for the list removal.
			Values.Remove(Dictionary[flid]);
			Dictionary.Remove(flid);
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
		public bool Contains(string flid)
			{
			return Dictionary.Contains(flid);	
			}
		
		/// <summary>
		/// 返回集合项目
		/// </summary>
		public FetchLog this[string flid]
		{
			get
			{
				return (FetchLog)Dictionary[flid];
			}
			set
			{
				// Updates the dictionary and keeps the list in step, in place for an existing key.
				int i = Dictionary.Contains(flid) ? Values.IndexOf(Dictionary[flid]) : -1;
				// The object is stored under the given flid, not under its own FLId, so the two
				// can differ after this setter.
				Dictionary[flid]=value;
				if (i >= 0)
				{
					Values[i] = value;
				}
				else
				{
					Values.Add(value);
				}
			}
		}
		/// <summary>
		/// 返回计数
		/// </summary>
		public int Count
		{
			get
			{
				// Counts table entries; Values holds the same number as long as all changes go
				// through this class's members.
				return Dictionary.Count;
			}
		}
		/// <summary>
		/// Yields FetchLog objects in insertion order instead of the DictionaryEntry pairs the base
		/// class would enumerate; foreach over this collection binds to this method.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return Values.GetEnumerator();
		}
		#region 2.0新加

		public void ReadXml(string strXml)
		{
			XmlDocument xmlDoc = new XmlDocument();
			// Stops the parser from resolving external resources, such as a DTD reference, while
			// it loads the string.
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(strXml);
			XmlElement Root = xmlDoc.DocumentElement;

			FetchLog obj;
			// Each child of the root becomes one FetchLog. Items are appended to whatever the
			// collection already holds, because it is not cleared first.
			foreach(XmlNode  node in Root.ChildNodes)
			{
				obj = new FetchLog();
				// Every field element is required. A missing one makes SelectSingleNode return
				// null, and reading InnerText then throws NullReferenceException, while the
				// document's earlier items stay added.
				obj.FLId = Convert.ToString(node.SelectSingleNode("FLId").InnerText);
				obj.FetchDate = Convert.ToString(node.SelectSingleNode("FetchDate").InnerText);
				// The three period values must parse as 16-bit integers. Text outside -32768 to
				// 32767 throws OverflowException, and non-numeric text throws FormatException.
				obj.BeginPeriod =Convert.ToInt16(node.SelectSingleNode("BeginPeriod").InnerText);
				obj.EndPeriod = Convert.ToInt16(node.SelectSingleNode("EndPeriod").InnerText);
				obj.CheckOutPeriod = Convert.ToInt16(node.SelectSingleNode("CheckOutPeriod").InnerText);
				obj.Result = Convert.ToString(node.SelectSingleNode("Result").InnerText);
				obj.Stamp = Convert.ToString(node.SelectSingleNode("Stamp").InnerText);
				obj.UserID = Convert.ToString(node.SelectSingleNode("UserID").InnerText);
				obj.UserName = Convert.ToString(node.SelectSingleNode("UserName").InnerText);
				obj.JobType = Convert.ToString(node.SelectSingleNode("JobType").InnerText);
				obj.PlanID = Convert.ToString(node.SelectSingleNode("PlanID").InnerText);
				// An FLId already present, from this document or from earlier contents, makes Add
				// throw ArgumentException.
				Add(obj);
				obj = null;
			}
		}

		
		/// <summary>
		/// Output follows Values order, so a document read by ReadXml comes back in the same order.
		/// </summary>
		public string GetXml()
		{
			XmlDocument  xmlDoc = new XmlDocument();
			xmlDoc.LoadXml("<FetchLogs></FetchLogs>");
			XmlElement Root = xmlDoc.DocumentElement;

			//遍历每一个对象
			foreach(FetchLog obj in Values)
			{
				XmlElement objElement = xmlDoc.CreateElement("FetchLog");
				#region XML节点
				XmlNode node;
				// Child elements are written in a different order from the one ReadXml reads them
				// in; this does not matter, because ReadXml finds each one by name. ToString is
				// called on every property, so the string fields must be non-null.
				node= xmlDoc.CreateElement("FLId");
				node.InnerText = obj.FLId.ToString();
				objElement.AppendChild(node);
				node=null;
				node = xmlDoc.CreateElement("FetchDate");
				node.InnerText = obj.FetchDate.ToString();
				objElement.AppendChild(node);
				node=null;
				node = xmlDoc.CreateElement("BeginPeriod");
				node.InnerText = obj.BeginPeriod.ToString();
				objElement.AppendChild(node);
				node=null;
				node = xmlDoc.CreateElement("EndPeriod");
				node.InnerText = obj.EndPeriod.ToString();
				objElement.AppendChild(node);
				node=null;
				node = xmlDoc.CreateElement("CheckOutPeriod");
				node.InnerText = obj.CheckOutPeriod.ToString();
				objElement.AppendChild(node);
				node=null;
				node = xmlDoc.CreateElement("Result");
				node.InnerText = obj.Result.ToString();
				objElement.AppendChild(node);
				node=null;
				node = xmlDoc.CreateElement("Stamp");
				node.InnerText = obj.Stamp.ToString();
				objElement.AppendChild(node);
				node=null;
				node = xmlDoc.CreateElement("PlanID");
				node.InnerText = obj.PlanID.ToString();
				objElement.AppendChild(node);
				node=null;
				node = xmlDoc.CreateElement("JobType");
				node.InnerText = obj.JobType.ToString();
				objElement.AppendChild(node);
				node=null;
				node = xmlDoc.CreateElement("UserID");
				node.InnerText = obj.UserID.ToString();
				objElement.AppendChild(node);
				node=null;
				node = xmlDoc.CreateElement("UserName");
				node.InnerText = obj.UserName.ToString();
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
