/*
 * Holds formula items in a hashtable keyed by Code and in an insertion-ordered ArrayList, and all
 * mutating members update both together. Each item owns a nested target collection. ReadXml
 * creates a fresh ItemformulatargetCollection per item and fills it from the <TargetAndItem>
 * element, and GetXml writes that collection's own XML back into the same element. ContainsName
 * supports name-uniqueness checks against every item except the one being edited.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
	/// Itemformula の概要の説明です。
	/// </summary>
    public class ItemformulaCollection : DictionaryBase, IXmlSerialization
	{
        private ArrayList mValues;

        public ItemformulaCollection()
        {
        }
		
		public void Add(Itemformula obj)
		{
			// A Code already present makes Hashtable.Add throw before the list changes, so both
			// stores stay in step.
			this.Dictionary.Add(obj.Code,obj);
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

		public void Remove(string code)
		{
			this.Values.Remove((Itemformula)this.Dictionary[code]);  
			this.Dictionary.Remove(code);
		}
		
		public void Clear()
		{
			this.Dictionary.Clear();
			this.Values.Clear();  
		}

		public bool Contains(string code)
		{
			return  this.Dictionary.Contains(code);
		}

        /// <summary>
        /// Scans Values in order and returns true when another item, one with a different Code,
        /// already uses this name. Take items A (code 1, name X) and B (code 2, name Y).
        /// ContainsName("1", "X") is false because the only match is the item itself, while
        /// ContainsName("2", "X") is true.
        /// </summary>
        public bool ContainsName(string code, string name)
        {
            foreach (Itemformula tmp in Values)
            {
                if (tmp.Name == name && tmp.Code != code)
                {
                    return true;
                }
            }

            return false;
        }
		
		
		public Itemformula this[string code]
		{
			get	
			{	
				return (Itemformula)this.Dictionary[code];
			}
			// The setter replaces the item in Values at its old position, or appends a new one.
			set	
			{	
				int i = this.Dictionary.Contains(code) ? this.Values.IndexOf(this.Dictionary[code]) : -1;
				this.Dictionary[code] = value;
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
            Itemformula todo;
            foreach (XmlNode item in root.ChildNodes)
            {
                todo = new Itemformula();
                todo.Code = Convert.ToString(item.SelectSingleNode("Code").InnerText);
                todo.Name = Convert.ToString(item.SelectSingleNode("Name").InnerText);
                // Type is stored as an integer, so non-numeric text makes Convert.ToInt32 throw a
                // FormatException.
                todo.Type = Convert.ToInt32(item.SelectSingleNode("Type").InnerText);
                todo.ErrInfo = Convert.ToString(item.SelectSingleNode("ErrInfo").InnerText);
                todo.Formula = Convert.ToString(item.SelectSingleNode("Formula").InnerText);
                // The element name Stampe must keep the same spelling as in GetXml for the round
                // trip to work.
                todo.Stampe = Convert.ToString(item.SelectSingleNode("Stampe").InnerText);

                todo.TargetAndItem = new ItemformulatargetCollection();
                // The TargetAndItem element is required, and its inner markup is handed unchanged
                // to the new nested collection.
                todo.TargetAndItem.ReadXml(item.SelectSingleNode("TargetAndItem").InnerXml);

                this.Add(todo);
                todo = null;
            }
        }

        public string GetXml()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<Itemformulas></Itemformulas>");
            XmlElement root = xmlDoc.DocumentElement;

            XmlElement element;
            XmlNode node;
            foreach (Itemformula todo in this.Values)
            {
                element = xmlDoc.CreateElement("Itemformula");
                
                node = xmlDoc.CreateElement("Code");
                // Every string field must be non-null, since ToString on null throws.
                node.InnerText = todo.Code.ToString();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("Name");
                node.InnerText = todo.Name.ToString();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("Type");
                node.InnerText = todo.Type.ToString();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("ErrInfo");
                node.InnerText = todo.ErrInfo.ToString();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("Formula");
                node.InnerText = todo.Formula.ToString();
                element.AppendChild(node);
                node = null;
                node = xmlDoc.CreateElement("Stampe");
                node.InnerText = todo.Stampe.ToString();
                element.AppendChild(node);
                node = null;

                node = xmlDoc.CreateElement("TargetAndItem");
                // Unlike the master record's detail list, the nested collection's XML is written
                // even when it is empty, and TargetAndItem must not be null.
                node.InnerXml = todo.TargetAndItem.GetXml();
                element.AppendChild(node);
                node = null;

                root.AppendChild(element);
            }

            return (xmlDoc.InnerXml);
        }

        #endregion
    }
}
