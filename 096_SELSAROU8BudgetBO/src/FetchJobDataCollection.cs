/*
 * Stores FetchJobData items keyed by JobID in the DictionaryBase hashtable, plus a parallel
 * ArrayList that keeps insertion order. Add, Remove and Clear update both stores so they stay
 * aligned. Lookup by JobID goes through the hashtable, while position indexing and enumeration use
 * the list order. ReadXml builds items from a FetchJobDatas document and adds them one by one, and
 * GetXml writes the reverse using the same element names.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 取数集合类
	/// </summary>
	public class FetchJobDataCollection : DictionaryBase,IXmlSerialization
	{
		/// <summary>
		/// List mirror of the dictionary values, created on first use by Values. It fixes the order
		/// for this[int], GetEnumerator and GetXml.
		/// </summary>
		private ArrayList mValues;
		public FetchJobDataCollection()
		{
			
		}
		/// <summary>
		/// add an item to the end of the collection
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public void Add(FetchJobData obj)
		{
			// The dictionary insert comes first, so a duplicate JobID throws before the list is
			// touched and the two stores stay equal in size.
			Dictionary.Add(obj.JobID,obj);			
			Values.Add(obj);
			}
		/// <summary>
		/// the list of items. Use Values.Count to get the number of values in the Dictionary, Iterate through the Values collection to get values that way.
		/// </summary>
		/// <returns></returns>
		public ArrayList Values
		{
			get
			{ 
               // Created lazily, so Values never returns null, even before the first Add.
               if(mValues==null)
               {
                    mValues=new ArrayList();
                }
				return mValues; 
			}
		}
		
		
		/// <summary>
		/// Retrieve a collection of all keys
		/// </summary>
		public System.Collections.ICollection Keys
		{
			get {return Dictionary.Keys ;}
			}
		/// <summary>
		/// remove an element with a given id
		/// </summary>
		/// <param name="jobID"></param>
		public void Remove(string jobID)
		{
			// The item is fetched from the dictionary before removing it from the list. For an
			// unknown jobID the lookup yields null, ArrayList.Remove(null) finds nothing, and both
			// calls do nothing without throwing.
			Values.Remove((FetchJobData)Dictionary[jobID]);			
			Dictionary.Remove(jobID); 
		}
		/// <summary>
		/// clear the collection
		/// </summary>
		public void Clear()
		{
			// Both stores are cleared together, so Count and Values.Count stay equal.
			Dictionary.Clear();
			Values.Clear();
		   }
		/// <summary>
		/// determine whether a jobID exists
		/// </summary>
		/// <param name="jobID"></param>
		/// <returns></returns>
		public bool Contains(string jobID)
		{
			return Dictionary.Contains(jobID);
		}
		
		/// <summary>
		/// index accessor for collection
		/// </summary>
		/// <param name="jobID"></param>
		/// <returns></returns>
		public FetchJobData this[string jobID]
		{
			// A JobID that is not present returns null rather than throwing, because the hashtable
			// indexer yields null for a missing key.
			get{return (FetchJobData)Dictionary[jobID];}
		}
		/// <summary>
		/// index accessor for collection
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public FetchJobData this[int index]
		{
			// Position follows insertion order. An index outside 0 to Count-1 throws
			// ArgumentOutOfRangeException.
			get{return (FetchJobData)Values[index];}
		}
		
		/// <summary>
		/// count of elements in the collection
		/// </summary>
		public int Count
		{ 
			get
			{
				// Counts the dictionary. This equals Values.Count as long as every change goes
				// through this class's Add, Remove and Clear.
				return Dictionary.Count;
			}
		}

		/// <summary>
		/// get the enumerator of the Values, use instead of foreach(object item in collection)
		/// with foreach(object item in collection.values) or list the Values Count and iterate it (for loops)
		/// </summary>
		/// <returns></returns>
		public System.Collections.IEnumerator GetEnumerator() 
		{
			// Walks the list in insertion order. Adding or removing items during the loop makes
			// the ArrayList enumerator throw InvalidOperationException.
			return Values.GetEnumerator();
			}
        /// <summary>
        /// 解析xml
        /// </summary>
        /// <param name="strXml"></param>
        public void ReadXml(string strXml)
        {
            // Every child of the root is read as one job. Each scalar element listed below must be
            // present, since InnerText is read straight off the SelectSingleNode result.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(strXml);
            XmlElement objRootNode = xmlDoc.DocumentElement;

			foreach(XmlNode jobnode in objRootNode.ChildNodes)
			{
				FetchJobData tempjob = new FetchJobData();
				tempjob.JobID = SystemFramework.Utility.DataTypeConvert.ConvertToString(jobnode.SelectSingleNode("JobID").InnerText);
				tempjob.PlanID = SystemFramework.Utility.DataTypeConvert.ConvertToString(jobnode.SelectSingleNode("PlanID").InnerText);
				tempjob.PlanName = SystemFramework.Utility.DataTypeConvert.ConvertToString(jobnode.SelectSingleNode("PlanName").InnerText);
				tempjob.BeginPeriod = SystemFramework.Utility.DataTypeConvert.ConvertToInt32(jobnode.SelectSingleNode("BeginPeriod").InnerText);
				tempjob.EndPeriod = SystemFramework.Utility.DataTypeConvert.ConvertToInt32(jobnode.SelectSingleNode("EndPeriod").InnerText);
				// Frequency and JobType are read from text through BGEnum helpers, while the other
				// fields go through DataTypeConvert.
				tempjob.Frequency = BGEnum.ToJobFrequency(jobnode.SelectSingleNode("Frequency").InnerText);
				tempjob.Space = SystemFramework.Utility.DataTypeConvert.ConvertToInt32(jobnode.SelectSingleNode("Space").InnerText);
				tempjob.Location = SystemFramework.Utility.DataTypeConvert.ConvertToInt32(jobnode.SelectSingleNode("Location").InnerText);
				tempjob.UserName = SystemFramework.Utility.DataTypeConvert.ConvertToString(jobnode.SelectSingleNode("UserName").InnerText);
				tempjob.PlanDate = SystemFramework.Utility.DataTypeConvert.ConvertToString(jobnode.SelectSingleNode("PlanDate").InnerText);
				tempjob.Startup = SystemFramework.Utility.DataTypeConvert.ConvertToString(jobnode.SelectSingleNode("Startup").InnerText);
				tempjob.IsStart = SystemFramework.Utility.DataTypeConvert.ConvertToBoolean(jobnode.SelectSingleNode("IsStart").InnerText);
				tempjob.Stamp = SystemFramework.Utility.DataTypeConvert.ConvertToString(jobnode.SelectSingleNode("Stamp").InnerText);
				tempjob.JobType = BGEnum.ToFetchJobType(jobnode.SelectSingleNode("JobType").InnerText);

				// ItemCodes is optional here. Without it the loop runs zero times, and otherwise
				// codes are appended to the job's list in document order.
				foreach(XmlNode itemcodenode in jobnode.SelectNodes("ItemCodes/ItemCode"))
				{
					string itemcode = SystemFramework.Utility.DataTypeConvert.ConvertToString(itemcodenode.InnerText);
					tempjob.ItemCodes.Add(itemcode);
				}

				// Add throws on a repeated JobID. Jobs read before the duplicate stay in the
				// collection.
				this.Add(tempjob);
				tempjob = null;
			}
		}
        /// <summary>
        /// 获取xml
        /// </summary>
        /// <returns></returns>
        public string GetXml()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // The root name written here is not checked by ReadXml, which only walks the root's
            // children.
            xmlDoc.LoadXml("<FetchJobDatas></FetchJobDatas>");
            XmlElement xmlNode = xmlDoc.DocumentElement;

			foreach(FetchJobData item in Values)
			{
				XmlElement	configelement = xmlDoc.CreateElement("FetchJobData");
				XmlNode   unitnode = xmlDoc.CreateElement("JobID");
				unitnode.InnerText = SystemFramework.Utility.DataTypeConvert.ConvertToString(item.JobID);
				configelement.AppendChild(unitnode);
				unitnode = null;
			
				unitnode = xmlDoc.CreateElement("PlanID");
				unitnode.InnerText = SystemFramework.Utility.DataTypeConvert.ConvertToString(item.PlanID);
				configelement.AppendChild(unitnode);
				unitnode = null;
			
				unitnode = xmlDoc.CreateElement("PlanName");
				unitnode.InnerText = SystemFramework.Utility.DataTypeConvert.ConvertToString(item.PlanName);
				configelement.AppendChild(unitnode);
				unitnode = null;
			
				unitnode = xmlDoc.CreateElement("BeginPeriod");
				unitnode.InnerText = SystemFramework.Utility.DataTypeConvert.ConvertToString(item.BeginPeriod);
				configelement.AppendChild(unitnode);
				unitnode = null;

				unitnode = xmlDoc.CreateElement("EndPeriod");
				unitnode.InnerText = SystemFramework.Utility.DataTypeConvert.ConvertToString(item.EndPeriod);
				configelement.AppendChild(unitnode);
				unitnode = null;

				unitnode = xmlDoc.CreateElement("Frequency");
				unitnode.InnerText = SystemFramework.Utility.DataTypeConvert.ConvertToString(item.Frequency);
				configelement.AppendChild(unitnode);
				unitnode = null;

				unitnode = xmlDoc.CreateElement("Space");
				unitnode.InnerText = SystemFramework.Utility.DataTypeConvert.ConvertToString(item.Space);
				configelement.AppendChild(unitnode);
				unitnode = null;

				unitnode = xmlDoc.CreateElement("Location");
				unitnode.InnerText = SystemFramework.Utility.DataTypeConvert.ConvertToString(item.Location);
				configelement.AppendChild(unitnode);
				unitnode = null;

				unitnode = xmlDoc.CreateElement("UserName");
				unitnode.InnerText = SystemFramework.Utility.DataTypeConvert.ConvertToString(item.UserName);
				configelement.AppendChild(unitnode);
				unitnode = null;

				unitnode = xmlDoc.CreateElement("PlanDate");
				// PlanDate is parsed with Convert.ToDateTime under the current culture and
				// rewritten as year-month-day. Any time-of-day part is dropped, and text that does
				// not parse as a date throws FormatException.
				unitnode.InnerText = SystemFramework.Utility.DataTypeConvert.ConvertToString(System.Convert.ToDateTime(item.PlanDate).ToString("yyyy-MM-dd"));
				configelement.AppendChild(unitnode);
				unitnode = null;

				unitnode = xmlDoc.CreateElement("Startup");
				unitnode.InnerText = SystemFramework.Utility.DataTypeConvert.ConvertToString(item.Startup);
				configelement.AppendChild(unitnode);
				unitnode = null;

				unitnode = xmlDoc.CreateElement("IsStart");
				unitnode.InnerText = SystemFramework.Utility.DataTypeConvert.ConvertToString(item.IsStart);
				configelement.AppendChild(unitnode);
				unitnode = null;

				unitnode = xmlDoc.CreateElement("Stamp");
				unitnode.InnerText = SystemFramework.Utility.DataTypeConvert.ConvertToString(item.Stamp);
				configelement.AppendChild(unitnode);
				unitnode = null;

				unitnode = xmlDoc.CreateElement("JobType");
				unitnode.InnerText = SystemFramework.Utility.DataTypeConvert.ConvertToString(item.JobType);
				configelement.AppendChild(unitnode);
				unitnode = null;

				// The ItemCodes container is always written, even with no codes, and holds one
				// ItemCode child per list entry in list order.
				unitnode = xmlDoc.CreateElement("ItemCodes");
				ArrayList arritemcode = item.ItemCodes;
				for(int i=0;i<arritemcode.Count;i++)
				{
					XmlNode tempunitnode = xmlDoc.CreateElement("ItemCode");
					tempunitnode.InnerText = SystemFramework.Utility.DataTypeConvert.ConvertToString(arritemcode[i]);
					unitnode.AppendChild(tempunitnode);
					tempunitnode = null;
				}
				configelement.AppendChild(unitnode);
				unitnode = null;

				xmlNode.AppendChild(configelement);
			}
			// The document was loaded from a string with no declaration, so InnerXml returns just
			// the FetchJobDatas element and its content.
			return xmlDoc.InnerXml;
        }
    }
}
