/*
 * Holds the key entries of one workflow task, fixed by the TaskID given at construction. Entries
 * are kept in a hashtable keyed by each entry's PKID and in an insertion-ordered ArrayList, and
 * mutating members update both together. Besides direct PKID lookups, ContainsKey and
 * GetTaskKeyByKey find entries by a short key, building the PKID as TaskID, '#', key. ReadXml and
 * GetXml convert the entries to and from a <WF_TaskKeys> document.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
	/// WF_TaskKey の概要の説明です。
	/// </summary>
    public class WF_TaskKeyCollection : DictionaryBase, IXmlSerialization
	{
        private ArrayList mValues;
        /// <summary>
        /// Read-only after construction, since TaskID has no setter. Both key-based lookups depend
        /// on it.
        /// </summary>
        private string mTaskID;

        public string TaskID
        {
            get
            {
                return mTaskID;
            }
        }
        public WF_TaskKeyCollection(string taskID)
        {
            mTaskID = taskID;
        }
		
		public void Add(WF_TaskKey obj)
		{
			// A PKID already present makes Hashtable.Add throw before the list is touched.
			this.Dictionary.Add(obj.PKID,obj);
			this.Values.Add(obj);
		}

		#region Dictionary 取值
		public ArrayList Values 
		{ 
			get
			{
				if (this.mValues == null)
				{
					this.mValues = new ArrayList();
				}
				return this.mValues ; 
			}
		}
		
		public ICollection Keys
		{
			get
			{
				return(this.Dictionary.Keys);
			}
		}

		#endregion 

        public void Remove(string PKID)
		{
			this.Values.Remove((WF_TaskKey)this.Dictionary[PKID]);  
			this.Dictionary.Remove(PKID);
		}
		
		public void Clear()
		{
			this.Dictionary.Clear();
			this.Values.Clear();  
		}

        public bool Contains(string PKID)
		{
			return  this.Dictionary.Contains(PKID);
		}

        public bool ContainsKey(string key)
        {
            // Finds an entry only if its PKID was stored in the TaskID#key form. With TaskID "T1",
            // ContainsKey("amount") checks PKID "T1#amount", and entries keyed any other way are
            // not found here.
            return this.Dictionary.Contains(TaskID + "#" + key);
        }
		
		
        public WF_TaskKey this[string PKID]
		{
			get	
			{	
				return (WF_TaskKey)this.Dictionary[PKID];
			}
			// The setter keeps Values in step: a replaced item keeps its position, a new one is appended.
			set	
			{	
				int i = this.Dictionary.Contains(PKID) ? this.Values.IndexOf(this.Dictionary[PKID]) : -1;
				this.Dictionary[PKID] = value;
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

        public WF_TaskKey GetTaskKeyByKey(string key)
        {
            // Uses the same TaskID#key PKID as ContainsKey. It returns null when no entry has that
            // PKID, because the string indexer returns null for a missing key.
            return this[TaskID + "#" + key];
        }

        public WF_TaskKey this[int index]
        {
            // The index follows insertion order, and one outside 0 to Count-1 throws
            // ArgumentOutOfRangeException. Access by position is read-only.
            get
            {
                return (WF_TaskKey)this.Values[index];
            }
        }

		public int Count
		{
			get
			{
				return this.Dictionary.Count;
			}
		}

        #region IXmlSerialization 成员

        public IEnumerator GetEnumerator()
        {
            return this.Values.GetEnumerator();
        }

        public void ReadXml(string strXml)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(strXml);
            XmlElement root = xmlDoc.DocumentElement;
            WF_TaskKey todo;
            // Each child must contain TaskID, Key, Code, View and Stamp, or InnerText is read on a
            // null node. Entries are appended through Add without clearing the current contents.
            foreach (XmlNode item in root.ChildNodes)
            {
                todo = new WF_TaskKey();
                todo.TaskID = Convert.ToString(item.SelectSingleNode("TaskID").InnerText);
                todo.Key = Convert.ToString(item.SelectSingleNode("Key").InnerText);
                todo.Code = Convert.ToString(item.SelectSingleNode("Code").InnerText);
                todo.View = Convert.ToString(item.SelectSingleNode("View").InnerText);
                todo.Stamp = Convert.ToString(item.SelectSingleNode("Stamp").InnerText);
                this.Add(todo);
                todo = null;
            }
        }

        public string GetXml()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<WF_TaskKeys></WF_TaskKeys>");
            XmlElement root = xmlDoc.DocumentElement;

            XmlElement element;
            XmlNode node;
            foreach (WF_TaskKey todo in this.Values)
            {
                element = xmlDoc.CreateElement("WF_TaskKey");
                
                // Each entry's six string fields must be non-null, since ToString on null throws.
                // Entries are written in list order.
                node = xmlDoc.CreateElement("PKID");
                node.InnerText = todo.PKID.ToString();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("TaskID");
                node.InnerText = todo.TaskID.ToString();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("Key");
                node.InnerText = todo.Key.ToString();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("Code");
                node.InnerText = todo.Code.ToString();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("View");
                node.InnerText = todo.View.ToString();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("Stamp");
                node.InnerText = todo.Stamp.ToString();
                element.AppendChild(node);
                node = null;
                root.AppendChild(element);
            }

            return (xmlDoc.InnerXml);
        }

        #endregion
    }
}
