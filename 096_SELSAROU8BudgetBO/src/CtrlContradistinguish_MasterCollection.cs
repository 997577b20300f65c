/*
 * Keeps CtrlContradistinguish_Master objects in two parallel stores. The DictionaryBase hashtable,
 * keyed by AccountID and CtrlArchiveKey joined with "#", serves keyed lookup and Count. The Values
 * ArrayList keeps insertion order and feeds enumeration, the BudgetArchiveKey searches and GetXml.
 * Add, Remove, Clear and the indexer setter each update both stores, so they hold the same
 * objects. ReadXml treats each child of the root as one item, adds it through Add, and hands the
 * item's nested detail XML to that object's own detail collection; GetXml writes the same layout
 * back.
 */
using System;
using System.Collections;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework;
namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// CtrlContradistinguish_Master 实体集合
    /// </summary>
    public class CtrlContradistinguish_MasterCollection : DictionaryBase, IXmlSerialization
    {
        /// <summary>
        /// Created on first use by the Values getter rather than in the constructor, so the field
        /// is null until Values is first read.
        /// </summary>
        private System.Collections.ArrayList mValues;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CtrlContradistinguish_MasterCollection()
        {
        }

        /// <summary>
        /// 添加CtrlContradistinguish_Master对象
        /// </summary>
        /// <param name="obj">CtrlContradistinguish_Master对象</param>
        public void Add(CtrlContradistinguish_Master obj)
        {
            // Dictionary.Add runs first and throws on a duplicate key, so Values is not appended
            // and the two stores stay in step; AccountID "001" with CtrlArchiveKey "A1" gives the
            // key "001#A1".
            Dictionary.Add(obj.AccountID + "#" + obj.CtrlArchiveKey, obj);
            this.Values.Add(obj);
        }

        /// <summary>
        /// Public and mutable: adding to this list directly bypasses the dictionary, so Count and
        /// the keyed members would no longer agree with enumeration and GetXml.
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
            // The object is found through the dictionary and removed from Values before the
            // dictionary entry goes, because afterwards the key would no longer lead to it.
            Values.Remove((CtrlContradistinguish_Master)Dictionary[key]);
            Dictionary.Remove(key);
        }

        /// <summary>
        /// 清空集合
        /// </summary>
        new public void Clear()
        {
            // Declared with new, so this hides DictionaryBase.Clear; a call through a
            // DictionaryBase reference runs the base version and leaves Values untouched.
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
        /// 根据预算号判断是否存在该预算号
        /// </summary>
        /// <param name="budgetKey"></param>
        /// <returns></returns>
        public bool ContainBudgetKey(string budgetKey)
        {
            // Linear scan in insertion order; BudgetArchiveKey is not part of the dictionary key,
            // so several entries may share it and any match returns true.
            foreach (CtrlContradistinguish_Master objCM in this.Values)
            {
                if (objCM.BudgetArchiveKey == budgetKey)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 根据预算分析项编码得到CtrlContradistinguish_Master
        /// </summary>
        /// <param name="budgetKey"></param>
        /// <returns></returns>
        public CtrlContradistinguish_Master GetCtrlContradistinguish_MasterByBudgetKey(string budgetKey)
        {
            // Same scan as ContainBudgetKey, returning the first entry in insertion order with
            // that BudgetArchiveKey, or null when none matches.
            foreach (CtrlContradistinguish_Master objCM in this.Values)
            {
                if (objCM.BudgetArchiveKey == budgetKey)
                {
                    return objCM;
                }
            }
            return null;
        }

        /// <summary>
        /// 检测指定键值的CtrlContradistinguish_Master对象
        /// </summary>
        public CtrlContradistinguish_Master this[string key]
        {
            get { return (CtrlContradistinguish_Master)Dictionary[key]; }
            set
            {
                // For an existing key the old object's position in Values is found first, so the
                // replacement takes the same slot and order is kept; a new key is appended. The
                // key is used as given and is not checked against the object's AccountID and
                // CtrlArchiveKey.
                int index = Dictionary.Contains(key) ? Values.IndexOf(Dictionary[key]) : -1;
                Dictionary[key] = value;
                if (index >= 0) { Values[index] = value; } else { Values.Add(value); }
            }
        }

        public int Count
        {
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
            // With no resolver set, external resources referenced by the input are not fetched.
            objDoc.XmlResolver = null;
            objDoc.LoadXml(strXml);
            XmlElement objRoot = objDoc.DocumentElement;
            CtrlContradistinguish_Master objNew;
            // Items are appended to whatever the collection already holds, and a key already
            // present makes Add throw. ID, AccountID, CtrlArchiveKey, BudgetArchiveKey,
            // CtrlContradistinguish_DetailCollection and Stamp must each exist as a child element;
            // otherwise SelectSingleNode returns null and reading it throws.
            foreach (XmlNode objItemDetail in objRoot.ChildNodes)
            {
                objNew = new CtrlContradistinguish_Master();
                objNew.ID = Convert.ToString(objItemDetail.SelectSingleNode("ID").InnerText);
                objNew.AccountID = Convert.ToString(objItemDetail.SelectSingleNode("AccountID").InnerText);
                objNew.CtrlArchiveKey = Convert.ToString(objItemDetail.SelectSingleNode("CtrlArchiveKey").InnerText);
                objNew.BudgetArchiveKey = Convert.ToString(objItemDetail.SelectSingleNode("BudgetArchiveKey").InnerText); 
                // An empty detail element, which GetXml writes for an empty collection, leaves the
                // new object's detail collection untouched instead of parsing an empty string.
                if(Convert.ToString(objItemDetail.SelectSingleNode("CtrlContradistinguish_DetailCollection").InnerXml) !="")
                {
                    objNew.CtrlContradistinguish_DetailCollection.ReadXml(Convert.ToString(objItemDetail.SelectSingleNode("CtrlContradistinguish_DetailCollection").InnerXml));
                }
                objNew.Stamp = Convert.ToString(objItemDetail.SelectSingleNode("Stamp").InnerText);

                this.Add(objNew);
                objNew = null;
            }

        }

        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<CtrlContradistinguish_Masters></CtrlContradistinguish_Masters>");
            XmlElement root = doc.DocumentElement;
            XmlElement objItemDetail;
            XmlNode node;
            // ToString is called on each string property, so a null ID, AccountID, CtrlArchiveKey,
            // BudgetArchiveKey or Stamp throws here.
            foreach (CtrlContradistinguish_Master objCC in this.Values)
            {
                objItemDetail = doc.CreateElement("CtrlContradistinguish_Master");

                node = doc.CreateElement("ID");
                node.InnerText = objCC.ID.ToString();
                objItemDetail.AppendChild(node);
                node = null;

                node = doc.CreateElement("AccountID");
                node.InnerText = objCC.AccountID.ToString();
                objItemDetail.AppendChild(node);
                node = null;

                node = doc.CreateElement("CtrlArchiveKey");
                node.InnerText = objCC.CtrlArchiveKey.ToString();
                objItemDetail.AppendChild(node);
                node = null;

                node = doc.CreateElement("BudgetArchiveKey");
                node.InnerText = objCC.BudgetArchiveKey.ToString();
                objItemDetail.AppendChild(node);
                node = null;

                node = doc.CreateElement("CtrlContradistinguish_DetailCollection");
                if(objCC.CtrlContradistinguish_DetailCollection.Count > 0)
                {
                    // Assigning InnerXml parses the nested collection's XML, so that XML must be
                    // well-formed; ReadXml later passes this same inner XML back to the nested
                    // ReadXml.
                    node.InnerXml = objCC.CtrlContradistinguish_DetailCollection.GetXml();
                }
                else
                {
                    node.InnerText="";
                }
                objItemDetail.AppendChild(node);
                node = null;

                node = doc.CreateElement("Stamp");
                node.InnerText = objCC.Stamp.ToString();
                objItemDetail.AppendChild(node);
                node = null;

                root.AppendChild(objItemDetail);
            }
            return doc.InnerXml;
        }
    }
}
