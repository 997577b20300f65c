using System;
using System.Collections;
using System.Xml;
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 控制规则参数集合类
	/// </summary>
	public class CtrlRuleParaCollection: DictionaryBase,IXmlSerialization
    {
        private ArrayList mValues;
        public CtrlRuleParaCollection()
        {

        }


		/// <summary>
		/// add an item to the end of the collection
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public void Add(CtrlRulePara obj)
		{
			// Items are keyed by ID. An ID that is already present throws, and the item is not
			// appended to Values.
			Dictionary.Add(obj.ID,obj);			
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
				if(mValues==null)	mValues=new ArrayList();					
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
		/// <param name="id"></param>
		public void Remove(string id)
		{
			// Fetch the item by id first, because after Dictionary.Remove the id no longer finds
			// it.
			Values.Remove((CtrlRulePara)Dictionary[id]);			
			Dictionary.Remove(id); 
		}
		/// <summary>
		/// clear the collection
		/// </summary>
		public void Clear()
		{
			Dictionary.Clear();
			Values.Clear();
		   }
		/// <summary>
		/// determine whether an id exists
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool Contains(string id)
		{
			return Dictionary.Contains(id);
		}
		
		/// <summary>
		/// index accessor for collection
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public CtrlRulePara this[string id]
		{
			get{return (CtrlRulePara)Dictionary[id];}
			set
			{
				int i = Dictionary.Contains(id) ? Values.IndexOf(Dictionary[id]) : -1;
				Dictionary[id] = value ;
				if(i >= 0) Values[i] = value; else Values.Add(value);
			}
		}
		/// <summary>
		/// index accessor for collection
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public CtrlRulePara this[int index]
		{
			get{return (CtrlRulePara)Values[index];}
		}
		
		/// <summary>
		/// count of elements in the collection
		/// </summary>
		public int Count
		{ 
			get
			{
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
            return Values.GetEnumerator();
        }
        /// <summary>
        /// 解析xml
        /// </summary>
        /// <param name="strXml"></param>
        public void ReadXml(string strXml)
        {
			// Each child of the root is one rule parameter. The root's own name is not checked.
			XmlDocument objXmlDocument = new XmlDocument();
			objXmlDocument.LoadXml(strXml);
			XmlElement objRootNode = objXmlDocument.DocumentElement;

			// Every child element must carry all the named sub-elements. A missing one makes
			// SelectSingleNode return null and the read fails on InnerText.
			foreach(XmlNode node in objRootNode.ChildNodes)
			{
				CtrlRulePara tempCtrlRulePara = new CtrlRulePara();
				tempCtrlRulePara.ID = Convert.ToString(node.SelectSingleNode("ID").InnerText);
				tempCtrlRulePara.CtrlRuleName = Convert.ToString(node.SelectSingleNode("CtrlRuleName").InnerText);
				tempCtrlRulePara.ItemCode = Convert.ToString(node.SelectSingleNode("ItemCode").InnerText);
				tempCtrlRulePara.TargetGroup = Convert.ToString(node.SelectSingleNode("TargetGroup").InnerText);
				// AverageFunction must be integer text. Anything else makes Convert.ToInt32 throw,
				// and the earlier children stay added.
				tempCtrlRulePara.AverageFunction = Convert.ToInt32(node.SelectSingleNode("AverageFunction").InnerText);
				tempCtrlRulePara.CaliberKey1 = Convert.ToString(node.SelectSingleNode("CaliberKey1").InnerText);
				tempCtrlRulePara.CaliberKey2 = Convert.ToString(node.SelectSingleNode("CaliberKey2").InnerText);
				tempCtrlRulePara.CaliberKey3 = Convert.ToString(node.SelectSingleNode("CaliberKey3").InnerText);
				// The detail block is handed on as inner XML, so its own reader parses it from a
				// fresh string.
				XmlNode detailNode = node.SelectSingleNode("CtrlRulesDetailAll") ?? node.SelectSingleNode("CtrlRulesDetail");
				tempCtrlRulePara.CtrlRulesDetail.ReadXml(detailNode.InnerXml);
				tempCtrlRulePara.Stamp = Convert.ToString(node.SelectSingleNode("Stamp").InnerText);

				// Goes through Add, so a repeated ID in the XML throws partway through the read.
				this.Add(tempCtrlRulePara);
				tempCtrlRulePara = null;
			}
       }
        /// <summary>
        /// 获取xml
        /// </summary>
        /// <returns></returns>
        public string GetXml()
        {
            XmlDocument objXmlDocument = new XmlDocument();
            // The root and item element names here are what GetXml writes. ReadXml reads any root
            // and iterates its children.
            objXmlDocument.LoadXml("<DataExchanges></DataExchanges>");
            System.Xml.XmlElement xmlNode = objXmlDocument.DocumentElement;
           
            foreach (CtrlRulePara item in Values)
            {
                XmlElement configelement = objXmlDocument.CreateElement("DataExchange");
                XmlNode unitnode = objXmlDocument.CreateElement("ID");
                // Each string property is called with ToString(), so a null field throws here.
                // Fields must be set before saving.
                unitnode.InnerText = item.ID.ToString();
                configelement.AppendChild(unitnode);
                unitnode = null;

                unitnode = objXmlDocument.CreateElement("CtrlRuleName");
                unitnode.InnerText = item.CtrlRuleName.ToString();
                configelement.AppendChild(unitnode);
                unitnode = null;

                unitnode = objXmlDocument.CreateElement("ItemCode");
                unitnode.InnerText = item.ItemCode.ToString();
                configelement.AppendChild(unitnode);
                unitnode = null;

                unitnode = objXmlDocument.CreateElement("TargetGroup");
                unitnode.InnerText = item.TargetGroup.ToString();
                configelement.AppendChild(unitnode);
                unitnode = null;

                unitnode = objXmlDocument.CreateElement("AverageFunction");
                unitnode.InnerText = item.AverageFunction.ToString();
                configelement.AppendChild(unitnode);
                unitnode = null;

                unitnode = objXmlDocument.CreateElement("CaliberKey1");
                unitnode.InnerText = item.CaliberKey1.ToString();
                configelement.AppendChild(unitnode);
                unitnode = null;

                unitnode = objXmlDocument.CreateElement("CaliberKey2");
                unitnode.InnerText = item.CaliberKey2.ToString();
                configelement.AppendChild(unitnode);
                unitnode = null;

                unitnode = objXmlDocument.CreateElement("CaliberKey3");
                unitnode.InnerText = item.CaliberKey3.ToString();
                configelement.AppendChild(unitnode);
                unitnode = null;

                unitnode = objXmlDocument.CreateElement("CtrlRulesDetailAll");
                // Uses InnerXml, so the detail collection's XML is nested as elements rather than
                // escaped as text.
                unitnode.InnerXml = item.CtrlRulesDetail.GetXml();
                configelement.AppendChild(unitnode);
                unitnode = null;

                unitnode = objXmlDocument.CreateElement("Stamp");
                unitnode.InnerText = item.Stamp.ToString();
                configelement.AppendChild(unitnode);
                unitnode = null;

                xmlNode.AppendChild(configelement);
            }
            // Returns the whole document as one string with no XML declaration.
            return objXmlDocument.InnerXml;
        }
    }
}
