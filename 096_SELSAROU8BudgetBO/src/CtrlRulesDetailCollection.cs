/*
 * Keeps CtrlRulesDetail objects in a DictionaryBase hashtable keyed by ID and SequenceNum joined
 * with "#". A Values ArrayList holds the same objects in insertion order for enumeration and
 * GetXml. Every mutating member touches both stores, so Count, Keys and Contains agree with what
 * enumeration yields. ReadXml turns each child of the root element into one CtrlRulesDetail,
 * converting the numeric fields from text, and adds it through Add. GetXml writes one
 * CtrlRulesDetail element per object under a CtrlRulesDetails root.
 */
using System;
using System.Collections;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework;
namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// CtrlRulesDetail 实体集合
    /// </summary>
    public class CtrlRulesDetailCollection: DictionaryBase, IXmlSerialization
    {
        /// <summary>
        /// Null until the Values getter first runs and creates it.
        /// </summary>
        private System.Collections.ArrayList mValues;
		
		/// <summary>
		/// 构造函数
		/// </summary>
        public CtrlRulesDetailCollection()
		{			
		}
		
		/// <summary>
        /// 添加CtrlRulesDetail对象
		/// </summary>
        /// <param name="obj">CtrlRulesDetail对象</param>
        public void Add(CtrlRulesDetail obj)
        {
            // The key combines ID with SequenceNum, so one rule ID can hold several details: ID
            // "R1" with SequenceNum 1 and 2 gives keys "R1#1" and "R1#2". A repeated pair makes
            // Dictionary.Add throw before Values is touched.
            Dictionary.Add(obj.ID + "#" + obj.SequenceNum.ToString(), obj);
            this.Values.Add(obj);
        }
        /// <summary>
        /// Exposed as a plain ArrayList; anything added straight to it is enumerated and serialized
        /// but is invisible to Count, Keys, Contains and the indexer.
        /// </summary>
        public System.Collections.ArrayList Values
        {
            get
            {
                if (mValues == null)
                {
                    mValues = new System.Collections.ArrayList();
                }
                return mValues;
            }
        }
        /// <summary>
        /// 获取键值列表
        /// </summary>
        public System.Collections.ICollection Keys
        {
            get { return Dictionary.Keys; }
        }
		
		/// <summary>
		/// 根据键值删除实体
		/// </summary>
		/// <param name="key">键值</param>
        public void Remove(string key)
        {
            // Values must be updated before the dictionary entry is removed, since the entry is
            // what locates the object; an absent key yields a null lookup.
            Values.Remove((CtrlRulesDetail)Dictionary[key]);
            Dictionary.Remove(key);
        }
		
		/// <summary>
		/// 清空集合
		/// </summary>
        new public void Clear()
        {
            // Hides DictionaryBase.Clear with new; callers holding the base type get the base
            // method, which clears only the dictionary.
            Dictionary.Clear();
            Values.Clear();
        }
		
        /// <summary>
        /// 检查是否存在键值对应的实体
        /// </summary>
        /// <param name="key">键值</param>
        /// <returns>true存在/false不存在</returns>
        public bool Contains(string key)
        {
            return Dictionary.Contains(key);
        }

        /// <summary>
		/// 检测指定键值的CtrlRulesDetail对象
		/// </summary>
        public CtrlRulesDetail this[string key]
		{
            get { return (CtrlRulesDetail)Dictionary[key]; }
            set
            {
                // Finding the current object's index before overwriting keeps the replacement in
                // the same position in Values. For a key not yet present the value is appended, so
                // Count and the length of Values grow together.
                int i = Dictionary.Contains(key) ? Values.IndexOf(Dictionary[key]) : -1;
                Dictionary[key] = value;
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
        /// 获取集合中CtrlRulesDetail对象的数量
        /// </summary>
        /// <value>CtrlRulesDetail对象的数量</value>
        public int Count
        {
            // Counts dictionary entries, which equals the length of Values as long as Values is
            // changed only through this class.
            get { return Dictionary.Count; }
        }

        /// <summary>
        /// 返回将循环访问集合的枚举器
        /// </summary>
        /// <returns>枚举器对象</returns>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.Values.GetEnumerator();
        } 

        /// <summary>
        /// 读取xml集合
        /// </summary>
        /// <param name="strXml">Xml字符串</param>
        public void ReadXml(string strXml)
        {
            XmlDocument objDoc = new XmlDocument();
            // No resolver is set, so the parser does not fetch external resources named in the
            // input.
            objDoc.XmlResolver = null;
            objDoc.LoadXml(strXml);
            XmlElement objRoot = objDoc.DocumentElement;
            CtrlRulesDetail objNew;
            // Objects are added to the existing contents rather than replacing them. Each field is
            // looked up by element name, so field order inside an item does not matter, but every
            // named element must be present or reading its InnerText throws on null.
            foreach(XmlNode objItemDetail in objRoot.ChildNodes)
            {
                objNew = new CtrlRulesDetail();
                objNew.ID = Convert.ToString(objItemDetail.SelectSingleNode("ID").InnerText);
                // Convert.ToInt32 throws FormatException on empty or non-numeric text, so
                // SequenceNum, Period, CtrlBase, CtrlType and CtrlMode must hold whole numbers.
                objNew.SequenceNum = Convert.ToInt32(objItemDetail.SelectSingleNode("SequenceNum").InnerText);
                objNew.Note = Convert.ToString(objItemDetail.SelectSingleNode("Note").InnerText);
                objNew.Period = Convert.ToInt32(objItemDetail.SelectSingleNode("Period").InnerText);
                objNew.TargetCode = Convert.ToString(objItemDetail.SelectSingleNode("TargetCode").InnerText);
                objNew.CtrlBase = Convert.ToInt32(objItemDetail.SelectSingleNode("CtrlBase").InnerText);
                objNew.CtrlType = Convert.ToInt32(objItemDetail.SelectSingleNode("CtrlType").InnerText);
                objNew.CtrlSign = Convert.ToString(objItemDetail.SelectSingleNode("CtrlSign").InnerText);
                // Parsed with the current culture, the same culture CtrlPoint.ToString uses in
                // GetXml. A value such as 0.5 written as "0,5" under a comma-decimal culture
                // therefore reads back only under that culture.
                objNew.CtrlPoint = Convert.ToDouble(objItemDetail.SelectSingleNode("CtrlPoint").InnerText);
                objNew.CtrlMode = Convert.ToInt32(objItemDetail.SelectSingleNode("CtrlMode").InnerText);
                objNew.OverColor = Convert.ToString(objItemDetail.SelectSingleNode("OverColor").InnerText);
                objNew.OverMessage = Convert.ToString(objItemDetail.SelectSingleNode("OverMessage").InnerText);
                objNew.CtrlCaliberGroupCode = Convert.ToString(objItemDetail.SelectSingleNode("CtrlCaliberGroupCode").InnerText);
                objNew.Stamp = Convert.ToString(objItemDetail.SelectSingleNode("Stamp").InnerText);
                objNew.CtrlVersionCode = Convert.ToString(objItemDetail.SelectSingleNode("CtrlVersionCode").InnerText);
                // Add builds the key from the ID and SequenceNum just parsed. Two items with the
                // same pair in one document make the read throw partway, with the earlier items
                // already added.
                this.Add(objNew);
                objNew = null;
            }
            
        }
        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<CtrlRulesDetails></CtrlRulesDetails>");
            XmlElement root = doc.DocumentElement;
            XmlElement objItemDetail;
            XmlNode node;
                // Objects are written in Values order, and ToString is called on every property,
                // so a null Note, TargetCode or other text field throws here.
                foreach (CtrlRulesDetail objCC in this.Values)
                {
                   objItemDetail = doc.CreateElement("CtrlRulesDetail");

                    node = doc.CreateElement("ID");
                    node.InnerText=objCC.ID.ToString() ;
                    objItemDetail.AppendChild(node);
                    node = null;

                    node = doc.CreateElement("SequenceNum");
                    // Numbers are written with their default ToString, which is the text ReadXml
                    // converts back with Convert.ToInt32.
                    node.InnerText=objCC.SequenceNum.ToString() ;
                    objItemDetail.AppendChild(node);
                    node = null;

                    node = doc.CreateElement("Note");
                    node.InnerText=objCC.Note.ToString() ;
                    objItemDetail.AppendChild(node);
                    node = null;

                    node = doc.CreateElement("Period");
                    node.InnerText=objCC.Period.ToString() ;
                    objItemDetail.AppendChild(node);
                    node = null;

                    node = doc.CreateElement("TargetCode");
                    node.InnerText=objCC.TargetCode.ToString() ;
                    objItemDetail.AppendChild(node);
                    node = null;

                    node = doc.CreateElement("CtrlBase");
                    node.InnerText=objCC.CtrlBase.ToString() ;
                    objItemDetail.AppendChild(node);
                    node = null;

                    node = doc.CreateElement("CtrlType");
                    node.InnerText=objCC.CtrlType.ToString() ;
                    objItemDetail.AppendChild(node);
                    node = null;

                    node = doc.CreateElement("CtrlSign");
                    node.InnerText=objCC.CtrlSign.ToString() ;
                    objItemDetail.AppendChild(node);
                    node = null;

                    node = doc.CreateElement("CtrlPoint");
                    node.InnerText=objCC.CtrlPoint.ToString() ;
                    objItemDetail.AppendChild(node);
                    node = null;

                    node = doc.CreateElement("CtrlMode");
                    node.InnerText=objCC.CtrlMode.ToString() ;
                    objItemDetail.AppendChild(node);
                    node = null;

                    node = doc.CreateElement("CtrlCaliberGroupCode");
                    node.InnerText=objCC.CtrlCaliberGroupCode.ToString() ;
                    objItemDetail.AppendChild(node);
                    node = null;

                    node = null;

                    node = doc.CreateElement("CtrlMode");
                    node.InnerText=objCC.CtrlMode.ToString() ;
                    objItemDetail.AppendChild(node);
                    node = null;

                    node = doc.CreateElement("OverColor");
                    node.InnerText=objCC.OverColor.ToString() ;
                    objItemDetail.AppendChild(node);
                    node = null;

                    node = doc.CreateElement("OverMessage");
                    node.InnerText=objCC.OverMessage.ToString() ;
                    objItemDetail.AppendChild(node);
                    node = null;

                    node = doc.CreateElement("CtrlCaliberGroupName");
                    node.InnerText=objCC.CtrlCaliberGroupName.ToString() ;
                    objItemDetail.AppendChild(node);
                    node = null;

                    node = doc.CreateElement("Stamp");
                    node.InnerText=objCC.Stamp.ToString() ;
                    objItemDetail.AppendChild(node);
                    node = null;

                    node = doc.CreateElement("CtrlVersionCode");
                    node.InnerText=objCC.CtrlVersionCode.ToString() ;
                    objItemDetail.AppendChild(node);
                    node = null;

                            root.AppendChild(objItemDetail);
                }
            // Returns the whole document as a string, including the CtrlRulesDetails root, which
            // is the form ReadXml expects.
            return doc.InnerXml;
        }
    }
}
