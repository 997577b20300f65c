/*
 * Keeps control rules in two stores: keyed by ID in the DictionaryBase hashtable, and in insertion
 * order in the ArrayList returned by Values. Add, Remove, Clear and the string indexer update both
 * stores. Lookups by ID go through the dictionary, while the int indexer, foreach and the
 * item-code search walk the list. ReadXml builds a CtrlRule from each child of the root and adds
 * it, and GetXml writes every rule in list order under a CtrlRules root.
 */
using System;
using System.Collections;
using System.Data.SqlTypes;
using System.Xml;
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
    /// 控制规则类集合
	/// </summary>
    public class CtrlRuleCollection:DictionaryBase,IXmlSerialization
    {
        /// <summary>
        /// Created lazily by the Values getter, so code inside the class goes through Values rather
        /// than mValues to avoid a null list.
        /// </summary>
        private ArrayList mValues;


        /// <summary>
        /// 控制规则集合构造函数
        /// </summary>
        public CtrlRuleCollection()
        {            
        }

        /// <summary>
        /// 加段控制规则
        /// </summary>
        /// <param name="obj">控制规则</param>
        public void Add(CtrlRule obj)
        {
            // The dictionary is updated first, so a duplicate ID throws ArgumentException and a
            // null ID throws ArgumentNullException before the list changes, and both stores keep
            // the same size.
            Dictionary.Add(obj.ID,obj);
            Values.Add(obj);
        }

        /// <summary>
        /// 值集合
        /// </summary>
        public ArrayList Values
        {
            get
            {
                // Rules added to this list directly are not in the dictionary, so the ID indexer
                // and Contains(id) will not find them.
                if (mValues == null)
                {
                    mValues = new ArrayList();
                }
                return mValues;}
        }

        /// <summary>
        /// 键集合
        /// </summary>
        public ICollection Keys
        {
            // Key order follows the hashtable, not insertion order; use Values when order matters.
            get { return Dictionary.Keys; }
        }

        /// <summary>
        /// 去除控制规则
        /// </summary>
        /// <param name="id"></param>
        public void Remove(string id)
        {
            // The rule is fetched by ID before its entry is removed. For an unknown ID the lookup
            // yields null, Values.Remove finds nothing to remove and Dictionary.Remove does
            // nothing, so no exception is thrown.
            Values.Remove((CtrlRule)Dictionary[id]);
            Dictionary.Remove(id);
        }

        /// <summary>
        /// 清空集合
        /// </summary>
        public void Clear()
        {
            Dictionary.Clear();
            Values.Clear();
        }

        /// <summary>
        /// 是否包含该键
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Contains(string id)
        {
            // Checks only the dictionary keys; a null id makes the underlying hashtable throw
            // ArgumentNullException.
            return Dictionary.Contains(id);
        }

        /// <summary>
        /// 判断是否存在满足预算项目编码和统计口径的控制规则
        /// </summary>
        /// <param name="cItemCode"></param>
        /// <param name="cTargetGroup"></param>
        /// <returns></returns>
        public bool Contains(string cItemCode, string cTargetGroup)
        {
            // Linear scan in insertion order that stops at the first rule whose ItemCode and
            // TargetGroup both equal the arguments under ordinal, case-sensitive string equality;
            // an empty collection returns false.
            foreach(CtrlRule item in Values)
            {
                if (item.ItemCode == cItemCode && item.TargetGroup == cTargetGroup)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 根据ID获取控制规则
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public CtrlRule this[string id]
        {
            // An unknown ID gives null rather than an exception.
            get{return (CtrlRule) Dictionary[id];}
            // The setter replaces the dictionary entry and the matching list entry in place, or
            // appends to the list when the id is new.
            set
            {
                // For example, with rules A and B stored in that order, setting this["A"] to A2
                // puts A2 at list position 0, while setting this["C"] appends it at position 2.
                int index = Dictionary.Contains(id) ? Values.IndexOf(Dictionary[id]) : -1;
                Dictionary[id] = value;
                if (index >= 0) { Values[index] = value; } else { Values.Add(value); }
            }
        }

        /// <summary>
        /// 根据索引获取控制规则
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public CtrlRule this[int index]
        {
            // Indexes the list, so positions follow insertion order; an index outside 0 to Count-1
            // throws ArgumentOutOfRangeException.
            get { return (CtrlRule)Values[index]; }
        }

        /// <summary>
        /// 集合中控制规则的个数
        /// </summary>
        public int Count
        {
            get
            {
                // Counts the dictionary. This matches the list only while all changes go through
                // Add, Remove, Clear and the string indexer.
                return Dictionary.Count;
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // foreach over the collection therefore yields CtrlRule objects in insertion order,
            // not DictionaryEntry pairs.
            return Values.GetEnumerator();
        }

        #region IXmlSerialization 成员
        /// <summary>
        /// 从XML中读取集合信息
        /// </summary>
        /// <param name="strXml">XML结构字符串</param>
        public void ReadXml(string strXml)
        {
            // ReadXml adds to whatever the collection already holds and does not clear it first,
            // so an ID that is already present makes Add throw partway through.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(strXml);
           
            XmlElement xmlElement = xmlDoc.DocumentElement;
            CtrlRule obj;
            // Every child node of the root is treated as a rule, whatever its name; a comment
            // child would make SelectSingleNode return null and the next line throw.
            foreach (XmlNode node in xmlElement.ChildNodes)
            {
                obj = new CtrlRule();
                // Only these fourteen elements are read; CtrlRuleName, TargetGroupName and
                // ItemGroupCode, which GetXml writes, keep whatever a new CtrlRule holds.
                obj.ID = Convert.ToString(node.SelectSingleNode("ID").InnerText);
                obj.ItemCode = Convert.ToString(node.SelectSingleNode("ItemCode").InnerText);
                obj.ItemName = Convert.ToString(node.SelectSingleNode("ItemName").InnerText);
                obj.TargetGroup = Convert.ToString(node.SelectSingleNode("TargetGroup").InnerText);
                obj.DesignCaliberKeyName = Convert.ToString(node.SelectSingleNode("DesignCaliberKeyName").InnerText);
                obj.CaliberKeyName = Convert.ToString(node.SelectSingleNode("CaliberKeyName").InnerText);
                obj.DesignCaliberKey1 = Convert.ToString(node.SelectSingleNode("DesignCaliberKey1").InnerText);
                obj.DesignCaliberKey2 = Convert.ToString(node.SelectSingleNode("DesignCaliberKey2").InnerText);
                obj.DesignCaliberKey3 = Convert.ToString(node.SelectSingleNode("DesignCaliberKey3").InnerText);
                obj.CaliberKey1 = Convert.ToString(node.SelectSingleNode("CaliberKey1").InnerText);
                obj.CaliberKey2 = Convert.ToString(node.SelectSingleNode("CaliberKey2").InnerText);
                obj.CaliberKey3 = Convert.ToString(node.SelectSingleNode("CaliberKey3").InnerText);
                // Convert.ToBoolean accepts "True" or "False" in any letter case and throws
                // FormatException on other text, such as "1".
                obj.StartCtrl = Convert.ToBoolean(node.SelectSingleNode("StartCtrl").InnerText);
                obj.Stamp = Convert.ToString(node.SelectSingleNode("Stamp").InnerText);
                // Going through Add keeps the dictionary and the list in step.
                this.Add(obj);
                obj = null;
            }

        }

        /// <summary>
        /// 获得集合的XML结构
        /// </summary>
        /// <returns></returns>
        public string GetXml()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<CtrlRules></CtrlRules>");
            XmlElement rootElement = xmlDoc.DocumentElement;

            XmlElement objElment;
            XmlNode element;
            
            // Rules are written in list order, so the XML keeps insertion order.
            foreach (CtrlRule obj in this.Values)
            {
                objElment = xmlDoc.CreateElement("CtrlRule");
                //指定控制规则ID
                element = xmlDoc.CreateElement("ID");
                // ToString is called on every written property, so a null property throws
                // NullReferenceException before anything is returned.
                element.InnerText = obj.ID.ToString();
                objElment.AppendChild(element);
                element = null;
                //指定控制规则名称
                element = xmlDoc.CreateElement("CtrlRuleName");
                element.InnerText = obj.CtrlRuleName.ToString();
                objElment.AppendChild(element);
                element = null;
                //指定预算项目编码
                element = xmlDoc.CreateElement("ItemCode");
                element.InnerText = obj.ItemCode.ToString();
                objElment.AppendChild(element);
                element = null;
                //指定预算项目名称
                element = xmlDoc.CreateElement("ItemName");
                element.InnerText = obj.ItemName.ToString();
                objElment.AppendChild(element);
                element = null;
                //指定统计口径组
                element = xmlDoc.CreateElement("TargetGroup");
                element.InnerText = obj.TargetGroup.ToString();
                objElment.AppendChild(element);
                element = null;
                //指定统计口径组名称
                element = xmlDoc.CreateElement("TargetGroupName");
                element.InnerText = obj.TargetGroupName.ToString();
                objElment.AppendChild(element);
                element = null;

                //指定设计口径组合关键字名称
                element = xmlDoc.CreateElement("DesignCaliberKeyName");
                element.InnerText = obj.DesignCaliberKeyName.ToString();
                objElment.AppendChild(element);
                element = null;
                //指定口径组合关键字名称
                element = xmlDoc.CreateElement("CaliberKeyName");
                element.InnerText = obj.CaliberKeyName.ToString();
                objElment.AppendChild(element);
                element = null;
                //指定设计口径组合值
                element = xmlDoc.CreateElement("DesignCaliberKey1");
                element.InnerText = obj.DesignCaliberKey1.ToString();
                objElment.AppendChild(element);
                element = null;
                element = xmlDoc.CreateElement("DesignCaliberKey2");
                element.InnerText = obj.DesignCaliberKey2.ToString();
                objElment.AppendChild(element);
                element = null;
                element = xmlDoc.CreateElement("DesignCaliberKey3");
                element.InnerText = obj.DesignCaliberKey3.ToString();
                objElment.AppendChild(element);
                element = null;
                // 指定口径组合值
                element = xmlDoc.CreateElement("CaliberKey1");
                element.InnerText = obj.CaliberKey1.ToString();
                objElment.AppendChild(element);
                element = null;
                element = xmlDoc.CreateElement("CaliberKey2");
                element.InnerText = obj.CaliberKey2.ToString();
                objElment.AppendChild(element);
                element = null;
                element = xmlDoc.CreateElement("CaliberKey3");
                element.InnerText = obj.CaliberKey3.ToString();
                objElment.AppendChild(element);
                element = null;
                
                //指定启用标志
                element = xmlDoc.CreateElement("StartCtrl");
                element.InnerText = obj.StartCtrl.ToString();
                objElment.AppendChild(element);
                element = null;
                //指定时间戳
                element = xmlDoc.CreateElement("Stamp");
                element.InnerText = obj.Stamp.ToString();
                objElment.AppendChild(element);
                element = null;
                //得到预算项目的组编码
                element = xmlDoc.CreateElement("ItemGroupCode");
                element.InnerText = obj.ItemGroupCode.ToString();
                objElment.AppendChild(element);
                element = null;
                rootElement.AppendChild(objElment);
            }
            // An empty collection gives just the CtrlRules root, with no XML declaration.
            return xmlDoc.InnerXml;
        }
	    #endregion
    }
	
}
