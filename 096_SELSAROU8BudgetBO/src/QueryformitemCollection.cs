/*
 * Holds query form items in a hashtable keyed by UID and in an ArrayList kept in insertion order.
 * Add, Remove, Clear and the indexer setter change both stores. Count and Keys read the hashtable,
 * while enumeration and GetXml use the list. ReadXml builds one item per child of the root from
 * six named elements and adds it through Add, and GetXml writes the same six elements under a
 * <Queryformitems> root, so the two round-trip.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
	/// Queryformitem の概要の説明です。
	/// </summary>
    public class QueryformitemCollection : DictionaryBase, IXmlSerialization
	{
        private ArrayList mValues;

        public QueryformitemCollection()
        {
        }
		
		public void Add(Queryformitem obj)
		{
			// A UID already present makes Hashtable.Add throw before the list is touched, so the
			// two stores never disagree after a failed add.
			this.Dictionary.Add(obj.UID,obj);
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

		public void Remove(string uid)
		{
			// A missing UID yields a null lookup, and nothing is removed from either store.
			this.Values.Remove((Queryformitem)this.Dictionary[uid]);  
			this.Dictionary.Remove(uid);
		}
		
		public void Clear()
		{
			this.Dictionary.Clear();
			this.Values.Clear();  
		}

		public bool Contains(string uid)
		{
			return  this.Dictionary.Contains(uid);
		}
		
		
		public Queryformitem this[string uid]
		{
			get	
			{	
				// Returns null for a UID that is not present rather than throwing.
				return (Queryformitem)this.Dictionary[uid];
			}
			// The setter writes the dictionary and replaces the old item in Values at its position.
			set	
			{	
				int i = this.Dictionary.Contains(uid) ? this.Values.IndexOf(this.Dictionary[uid]) : -1;
				this.Dictionary[uid] = value;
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

		public int Count
		{
			get
			{
				// Counts the hashtable. This matches Values only while changes go through this
				// class rather than through the public Values list.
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
            // Entries are appended to the current contents without clearing first, so loading a
            // UID already held throws from Add. Each child must contain all six elements, or
            // InnerText is read on a null node.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(strXml);
            XmlElement root = xmlDoc.DocumentElement;
            Queryformitem todo;
            foreach (XmlNode item in root.ChildNodes)
            {
                todo = new Queryformitem();
                todo.UID = Convert.ToString(item.SelectSingleNode("UID").InnerText);
                todo.FormCode = Convert.ToString(item.SelectSingleNode("FormCode").InnerText);
                todo.ItemCode = Convert.ToString(item.SelectSingleNode("ItemCode").InnerText);
                todo.TargetCode = Convert.ToString(item.SelectSingleNode("TargetCode").InnerText);
                todo.Period = Convert.ToString(item.SelectSingleNode("Period").InnerText);
                todo.Stamp = Convert.ToString(item.SelectSingleNode("Stamp").InnerText);
                this.Add(todo);
                todo = null;
            }
        }

        public string GetXml()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Element order inside each item does not matter to ReadXml, which looks each element
            // up by name. Each string field must be non-null for ToString.
            xmlDoc.LoadXml("<Queryformitems></Queryformitems>");
            XmlElement root = xmlDoc.DocumentElement;

            XmlElement element;
            XmlNode node;
            foreach (Queryformitem todo in this.Values)
            {
                element = xmlDoc.CreateElement("Queryformitem");
                
                node = xmlDoc.CreateElement("UID");
                node.InnerText = todo.UID.ToString();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("FormCode");
                node.InnerText = todo.FormCode.ToString();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("ItemCode");
                node.InnerText = todo.ItemCode.ToString();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("TargetCode");
                node.InnerText = todo.TargetCode.ToString();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("Period");
                node.InnerText = todo.Period.ToString();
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
