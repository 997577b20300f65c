/*
 * Keeps CustomQueryFormContent objects keyed by the string form of their BgForm.Code, with the
 * same dual storage as the other entity collections. A DictionaryBase hashtable serves keyed
 * lookup and Count, and a Values ArrayList in insertion order serves enumeration. Add, Remove,
 * Clear and the indexer setter change both stores together.
 */
using System;
using System.Collections;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework;
namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// Queryform 实体集合
    /// </summary>
    public class QueryformCollection : DictionaryBase, IXmlSerialization
    {
        /// <summary>
        /// Created lazily by the Values getter, so the field is null until Values is first read.
        /// </summary>
        private System.Collections.ArrayList mValues;

        /// <summary>
        /// 构造函数
        /// </summary>
        public QueryformCollection()
        {
        }
        
        /// <summary>
        /// 添加Queryform对象
        /// </summary>
        /// <param name="obj">Queryform对象</param>
        public void Add(CustomQueryFormContent obj)
        {
            // BgForm must be set, since the key is read from its Code; a code already present
            // makes Dictionary.Add throw before Values changes.
            Dictionary.Add(obj.BgForm.Code.ToString(), obj);
            this.Values.Add(obj);
        }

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
        /// <param name="formcode">键值</param>
        public void Remove(string formcode)
        {
            // The object is removed from Values while the dictionary can still locate it, and only
            // then is the entry dropped.
            Values.Remove((CustomQueryFormContent)Dictionary[formcode]);
            Dictionary.Remove(formcode);
        }

        /// <summary>
        /// 清空集合
        /// </summary>
        new public void Clear()
        {
            // Hides DictionaryBase.Clear through new; a base-typed call clears only the
            // dictionary.
            Dictionary.Clear();
            Values.Clear();
        }

        /// <summary>
        /// 检查是否存在键值对应的实体
        /// </summary>
        /// <param name="formcode">键值</param>
        /// <returns>true存在/false不存在</returns>
        public bool Contains(string formcode)
        {
            return Dictionary.Contains(formcode);
        }

        /// <summary>
        /// 检测指定键值的Queryform对象
        /// </summary>
        public CustomQueryFormContent this[string formcode]
        {
            get { return (CustomQueryFormContent)Dictionary[formcode]; }
            set
            {
                // An existing key keeps its position in Values and receives the new object, while
                // a new key is appended. The key is not checked against the object's BgForm.Code.
                int i = Dictionary.Contains(formcode) ? Values.IndexOf(Dictionary[formcode]) : -1;
                Dictionary[formcode] = value;
                if (i >= 0) Values[i] = value; else Values.Add(value);
            }
        }

        /// <summary>
        /// 获取集合中Queryform对象的数量
        /// </summary>
        /// <value>Queryform对象的数量</value>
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
        /// 读取XML
        /// </summary>
        /// <param name="strXml"></param>
        public void ReadXml(string strXml)
        {
        }

        public string GetXml()
        {

            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<Queryforms></Queryforms>");
            return doc.InnerXml;
        }
    }
}
