using System;
using System.Collections ;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// WF_Task对象的集合;
	/// </summary>
	public class WF_TaskCollection:DictionaryBase ,IXmlSerialization 
	{
		/// <summary>
		/// Values is an ordered list kept in step with Dictionary, so objects can be read by
		/// position and enumerated in insertion order.
		/// </summary>
		private ArrayList mValues;
		
		/// <summary>
		/// 构造函数;
		/// </summary>
		public WF_TaskCollection()
		{
		}

		/// <summary>
		/// 将WF_Task对象放到集合中;
		/// </summary>
		/// <param name="obj">要增加的WF_Task对象;</param>
		public void Add(WF_Task obj)
		{
			// The dictionary add runs first, so a duplicate TaskID throws before the list is
			// touched and the two stores stay in step.
			this.Dictionary.Add(obj.TaskID,obj);
			this.Values.Add(obj);
		}

		///<summary>
		///获取WF_Task对象的列表;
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
		///获取主键(主键为任务ID);
		///</summary>
		public ICollection Keys
		{
			get
			{
				return this.Dictionary.Keys;
			}
		}

		/// <summary>
		/// 通过任务ID从集合中删除指定的WF_Task对象;
		/// </summary>
		/// <param name="taskid">任务ID;</param>
		public void Remove(string taskid)
		{
			// The lookup must run before the dictionary remove; for an unknown id it yields null
			// and ArrayList.Remove of null changes nothing.
			this.Values.Remove(((WF_Task)this.Dictionary[taskid]));
			this.Dictionary.Remove(taskid);
		}

		/// <summary>
		/// 清空集合中的所有WF_Task对象;
		/// </summary>
		public void Clear()
		{
			this.Dictionary.Clear();
			this.Values.Clear();
		}
		
		/// <summary>
		/// 通过主键判断在集合中是否存在指定的WF_Task对象;
		/// </summary>
		/// <param name="taskid">主键值;</param>
		/// <returns>存在则返回true;不存在则返回false;</returns>
		public bool Contains(string taskid)
		{
			return this.Dictionary.Contains(taskid);
		}
		
		
		/// <summary>
		/// 通过指定的主键获取集合中的WF_Task对象;
		///</summary>
		/// <param name="taskid">主键值;</param>
		/// <returns>存在则返回；不存在返回null;</returns>
		public WF_Task this[string taskid]
		{
			get
			{
				return ((WF_Task)this.Dictionary[taskid]);
			}
			set
			{
				// Writes the dictionary, then replaces the old object in Values at its position,
				// or appends the object when the key is new.
				int i = this.Dictionary.Contains(taskid) ? this.Values.IndexOf(this.Dictionary[taskid]) : -1;
				this.Dictionary[taskid] = value;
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
		/// 通过指定的索引获取集合中的WF_Task对象;
		///</summary>
		/// <param name="index">索引值;</param>
		/// <returns>在集合的有效索引范围内答应对应的WF_Task对象;否则产时异常;</returns>
		public WF_Task this[int index]
		{
			get
			{
				return ((WF_Task)this.Values [index]);
			}
		}

		/// <summary>
		/// 获取集合中WF_Task对象的个数;
		/// </summary>
		public  int Count
		{
			get
			{
				// Count comes from the dictionary while the int indexer and enumeration use
				// Values; Add, Remove, Clear and the string indexer keep the two in step.
				return this.Dictionary.Count;
			}
		}

		/// <summary>
		/// 返回一个可用 for each 语句循环访问该集合的枚举器;
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			// Enumerates Values rather than the dictionary, so foreach yields the objects
			// themselves, in insertion order.
			return Values.GetEnumerator();
		}

		#region IXmlSerialization 成员

		public void ReadXml(string strXml)
		{
			#region readxml
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(strXml);

			XmlElement root = doc.DocumentElement;
			WF_Task item;
			// Each child element of the root becomes one task; a missing child element makes
			// SelectSingleNode return null and InnerText throw.
			foreach(XmlNode node  in root.ChildNodes)
			{
				item=new WF_Task();
				item.TaskID = Convert.ToString(node.SelectSingleNode("TaskID").InnerText);
				item.TaskName = Convert.ToString(node.SelectSingleNode("TaskName").InnerText);
				item.ObjID = Convert.ToString(node.SelectSingleNode("ObjID").InnerText);
				// IsStart must parse with Convert.ToBoolean and StartTime with Convert.ToDateTime;
				// GetXml writes them with ToString, so reading depends on the current culture
				// matching the one used for writing.
				item.IsStart = Convert.ToBoolean(node.SelectSingleNode("IsStart").InnerText);
				item.StartTime = Convert.ToDateTime(node.SelectSingleNode("StartTime").InnerText);
				item.Stamp = Convert.ToString(node.SelectSingleNode("Stamp").InnerText);
				// Add throws on a repeated TaskID, and tasks read before it stay in the
				// collection.
				this.Add(item);
				
				item = null;
			}
			#endregion
			}

		public string GetXml()
		{
			#region getxml
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<WF_Tasks></WF_Tasks>");
			XmlElement root = doc.DocumentElement;
			
			foreach(WF_Task item in this.Values)
			{
				XmlElement _xmlelement = doc.CreateElement("WF_Task");

				XmlNode node;
				
				node = doc.CreateElement("TaskID");
				node.InnerText = item.TaskID.ToString();
				_xmlelement.AppendChild (node);
				node = null;	
				
				node = doc.CreateElement("TaskName");
				node.InnerText = item.TaskName.ToString();
				_xmlelement.AppendChild (node);
				node = null;					

				node = doc.CreateElement("ObjID");
				node.InnerText = item.ObjID.ToString();
				_xmlelement.AppendChild (node);
				node = null;					
				
				node = doc.CreateElement("IsStart");
				node.InnerText = item.IsStart.ToString();
				_xmlelement.AppendChild (node);
				node = null;					
				
				node = doc.CreateElement("StartTime");
				// DateTime.ToString uses the current culture, so ReadXml has to run under a
				// compatible culture to parse it back.
				node.InnerText = item.StartTime.ToString();
				_xmlelement.AppendChild (node);
				node = null;					
				
				node = doc.CreateElement("Stamp");
				node.InnerText = item.Stamp.ToString();
				_xmlelement.AppendChild (node);
				node = null;					
								
				root.AppendChild (_xmlelement);
			}
			return doc.InnerXml;
			#endregion
		}

		#endregion
	}
}
