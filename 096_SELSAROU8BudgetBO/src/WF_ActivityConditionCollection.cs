/*
 * Holds the conditions of one workflow activity, identified by ActPKID. Conditions are kept in a
 * hashtable keyed by each condition's PKID and in an ArrayList kept in insertion order, and
 * mutating members change both stores together. Lookups by key go to the hashtable, while the
 * integer indexer, enumeration and GetXml use the list. ReadXml and GetXml convert the conditions
 * to and from a <WF_ActivityConditions> document.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
	/// WF_ActivityCondition の概要の説明です。
	/// </summary>
    public class WF_ActivityConditionCollection : DictionaryBase, IXmlSerialization
	{
        private ArrayList mValues;
        /// <summary>
        /// Holds the activity key passed to the constructor. There is no parameterless constructor,
        /// so a value must always be supplied.
        /// </summary>
        private string mActPKID;

        public string ActPKID
        {
            get
            {
                return mActPKID;
            }
            set
            {
                mActPKID = value;
            }
        }
        public WF_ActivityConditionCollection(string actPKID)
        {
            mActPKID = actPKID;
        }

        public void Add(WF_ActivityCondition obj)
        {
            // A PKID already present makes Hashtable.Add throw before the list changes. The key is
            // read from the condition, so its PKID must be set before adding.
            this.Dictionary.Add(obj.PKID, obj);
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
			this.Values.Remove((WF_ActivityCondition)this.Dictionary[PKID]);  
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
		
		
		public WF_ActivityCondition this[string PKID]
		{
			get	
			{	
				return (WF_ActivityCondition)this.Dictionary[PKID];
			}
			// The setter replaces the previous object in Values at its position, or appends a
			// new key to Values.
			set	
			{	
				int i = this.Dictionary.Contains(PKID) ? this.Values.IndexOf(this.Dictionary[PKID]) : -1;
				this.Dictionary[PKID] = value;
				if (i >= 0) this.Values[i] = value; else this.Values.Add(value);
			}
		}

        
        /// <summary>
        /// Gives positional access in insertion order, and an index outside 0 to Count-1 throws
        /// ArgumentOutOfRangeException. There is no setter, so items cannot be replaced by
        /// position.
        /// </summary>
        public WF_ActivityCondition this[int index]
        {
            get
            {
                return (WF_ActivityCondition)this.Values[index];
            }
        }

		public int Count
		{
			get
			{
				// Counts the hashtable. It agrees with Values only while callers change the
				// contents through this class rather than through the public Values list.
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
            WF_ActivityCondition todo;
            foreach (XmlNode item in root.ChildNodes)
            {
                todo = new WF_ActivityCondition();
                // Each child must contain ActPKID, ConditionID and Stamp elements, or InnerText is
                // read on a null node. Each condition is then stored through Add without clearing
                // the current contents.
                todo.ActPKID = Convert.ToString(item.SelectSingleNode("ActPKID").InnerText);
                todo.ConditionID = Convert.ToString(item.SelectSingleNode("ConditionID").InnerText);
                todo.Stamp = Convert.ToString(item.SelectSingleNode("Stamp").InnerText);
                this.Add(todo);
                todo = null;
            }
        }

        public string GetXml()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Writes PKID, ActPKID, ConditionID and Stamp for each condition in list order. Each
            // must be non-null, since ToString on null throws.
            xmlDoc.LoadXml("<WF_ActivityConditions></WF_ActivityConditions>");
            XmlElement root = xmlDoc.DocumentElement;

            XmlElement element;
            XmlNode node;
            foreach (WF_ActivityCondition todo in this.Values)
            {
                element = xmlDoc.CreateElement("WF_ActivityCondition");
                
                node = xmlDoc.CreateElement("PKID");
                node.InnerText = todo.PKID.ToString();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("ActPKID");
                node.InnerText = todo.ActPKID.ToString();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("ConditionID");
                node.InnerText = todo.ConditionID.ToString();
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
