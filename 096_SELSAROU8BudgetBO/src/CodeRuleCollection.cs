/*
 * Keeps CodeRule objects keyed by ObjectKey in the DictionaryBase dictionary, while a second list,
 * Values, holds the same objects in the order they were added. Add, Remove and the string indexer
 * update both stores together. GetXml walks Values, so the XML follows insertion order, but
 * GetEnumerator walks the dictionary's values, whose order is the hashtable's. ReadXml passes each
 * parsed rule through Add, so it appends to the current contents, and a key that is already
 * present throws.
 */
using System;
using System.Xml;
using U8Budget=SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// Summary description for CodeRuleCollection.
	/// </summary>
	public class CodeRuleCollection : System.Collections.DictionaryBase, IXmlSerialization
	{
		#region 变量
		/// <summary>
		/// Created on first use by the Values getter; holds the same objects as the dictionary, in
		/// the order they were added.
		/// </summary>
		private System.Collections.ArrayList mValues;
		#endregion

        public CodeRuleCollection()
        {
        }

        /// <summary>
        /// 添加项
        /// </summary>
        /// <param name="obj">要添加的对象</param>
        public void Add(CodeRule obj)
        {
            // Dictionary.Add throws for a duplicate or null key before Values is touched, so a
            // rejected rule never reaches the list.
            Dictionary.Add(obj.ObjectKey, obj);
            Values.Add(obj);
        }

        #region 属性
        public System.Collections.ArrayList Values
        {
            get
            {
                if (this.mValues == null)
                {
                    this.mValues = new System.Collections.ArrayList();
                }
                return mValues;
            }
        }

        public System.Collections.ICollection Keys
        {
            get
            {
                return base.Dictionary.Keys;
            }
        }

        #endregion

        /// <summary>
        /// 从集合中移除指当项
        /// </summary>
        /// <param name="objectkey"></param>
        public void Remove(string objectkey)
        {
            // The object has to be looked up by key before the dictionary entry is removed,
            // because the list is searched by object and not by key.
            this.Values.Remove((CodeRule)Dictionary[objectkey]);
            Dictionary.Remove(objectkey);
        }

        /// <summary>
        /// 判断集合是否包含指当项
        /// </summary>
        /// <param name="objectkey"></param>
        public bool Contains(string objectkey)
        {
            return Dictionary.Contains(objectkey);
        }

        public CodeRule this[string objectkey]
        {
            get
            {
                return (CodeRule)Dictionary[objectkey];
            }
            set
            {
                // Setting by key updates both the dictionary and Values, so GetXml writes the
                // current entry.
                int index = Dictionary.Contains(objectkey) ? Values.IndexOf(Dictionary[objectkey]) : -1;
                Dictionary[objectkey] = value;
                if (index >= 0)
                {
                    Values[index] = value;
                }
                else
                {
                    Values.Add(value);
                }
            }
        }

        /// <summary>
        /// 集合项的个数
        /// </summary>
        public int Count
        {
            get
            {
                return base.Dictionary.Count;
            }
        }

        /// <summary>
        /// 遍历器
        /// </summary>
        /// <returns></returns>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Enumerates the dictionary's values, so a foreach over the collection need not follow
            // the order of Values.
            return base.Dictionary.Values.GetEnumerator();
        }

        public void ReadXml(string strXml)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(strXml);
            XmlElement xmlElement = xmldoc.DocumentElement;
            // Every child of the root element is read as a rule; a child that lacks any of the
            // five elements makes SelectSingleNode return null, and reading InnerText then throws
            // NullReferenceException.
            foreach (XmlNode item in xmlElement.ChildNodes)
            {
                CodeRule obj = new CodeRule();
                obj.ObjectKey = Convert.ToString(item.SelectSingleNode("ObjectKey").InnerText);
                obj.ObjectName = Convert.ToString(item.SelectSingleNode("ObjectName").InnerText);
                obj.Rule = Convert.ToString(item.SelectSingleNode("Rule").InnerText);
                // Source is stored as its number and cast back without a range check, for example
                // "3" gives Up, which matches how GetXml writes it.
                obj.Source = (U8Budget.BGEnum.SourceEnum)Convert.ToInt16(item.SelectSingleNode("Source").InnerText);
                obj.Stamp = Convert.ToString(item.SelectSingleNode("Stamp").InnerText);
                this.Add(obj);
                obj = null;
            }
        }

        public string GetXml()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // ReadXml does not check the root name; it only walks the root's children.
            xmlDoc.LoadXml("<CodeRules></CodeRules>");
            XmlElement xmlCodes = xmlDoc.DocumentElement;
            // Walks Values, so a rule replaced through the indexer keeps its original position in
            // the output.
            foreach (CodeRule item in Values)
            {
                XmlElement xmlCode = xmlDoc.CreateElement("CodeRule");
                XmlNode xmlCodeChild = xmlDoc.CreateElement("ObjectKey");
                // Each text field is written with ToString(), so a null ObjectKey, ObjectName,
                // Rule or Stamp throws NullReferenceException here.
                xmlCodeChild.InnerText = item.ObjectKey.ToString();
                xmlCode.AppendChild(xmlCodeChild);
                xmlCodeChild = null;
                xmlCodeChild = xmlDoc.CreateElement("ObjectName");
                xmlCodeChild.InnerText = item.ObjectName.ToString();
                xmlCode.AppendChild(xmlCodeChild);
                xmlCodeChild = null;
                xmlCodeChild = xmlDoc.CreateElement("Rule");
                xmlCodeChild.InnerText = item.Rule.ToString();
                xmlCode.AppendChild(xmlCodeChild);
                xmlCodeChild = null;
                xmlCodeChild = xmlDoc.CreateElement("Source");
                // Writes the enum as its number, for example SourceEnum.System becomes "2", which
                // ReadXml converts back with Convert.ToInt16.
                xmlCodeChild.InnerText = Convert.ToInt16(item.Source).ToString();
                xmlCode.AppendChild(xmlCodeChild);
                xmlCodeChild = null;
                xmlCodeChild = xmlDoc.CreateElement("Stamp");
                xmlCodeChild.InnerText = item.Stamp.ToString();
                xmlCode.AppendChild(xmlCodeChild);
                xmlCodeChild = null;
                xmlCodes.AppendChild(xmlCode);
            }
            return xmlDoc.InnerXml;
        }
    }
}
