/*
 * Keeps saved settings keyed by UserID and QueryName joined with '#', with a parallel Values list
 * that preserves insertion order for enumeration and XML output. Add, Remove, Clear and the
 * indexer update both stores. User IDs are lower-cased when read from or written to XML. Contains
 * lower-cases the user part of the key it is given, so it finds keys whose user part is stored in
 * lower case. ReadXml and GetXml use a Users root that holds one RegulateSetting element per
 * setting.
 */
using System;
using System.Xml;
using System.Collections;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// RegulateSettingCollection 的摘要说明。
    /// </summary>
    public class RegulateSettingCollection : DictionaryBase, IXmlSerialization
    {
        public RegulateSettingCollection()
        {
        }
        public void Add(RegulateSetting obj)
        {
            // Example: UserID "admin" and QueryName "Q1" give the key "admin#Q1". Add uses the
            // UserID exactly as given; only ReadXml lower-cases it before calling Add.
            this.Dictionary.Add(obj.UserID + "#" + obj.QueryName, obj);
            this.Values.Add(obj);
        }
        //字段
        private ArrayList mValues;

        public ArrayList Values
        {
            get
            {
                if (mValues == null)
                {
                    mValues = new ArrayList();
                }
                return mValues;
            }

        }

        public ICollection Keys
        {
            get { return Dictionary.Keys; }
        }
        public void Remove(string keyStr)
        {
            // The setting is fetched before its key is removed, because the list is searched by
            // object.
            Values.Remove((RegulateSetting)this.Dictionary[keyStr]);
            Dictionary.Remove(keyStr);
        }
        //报表里清除集合
        public void Clear()
        {
            Dictionary.Clear();
            Values.Clear();
        }
        public new bool Contains(string keyStr)
        {
            // Only Contains lower-cases the key, and only its UserID part, as ReadXml does. The
            // indexer and Remove use the key exactly as given.
            int sep = keyStr.IndexOf('#');
            // Example: "Admin#Q#1" is split at the first '#' and looked up as "admin#Q#1", so a
            // '#' inside QueryName is kept.
            return Dictionary.Contains(sep < 0 ? keyStr.ToLower() : keyStr.Substring(0, sep).ToLower() + keyStr.Substring(sep));
        }
        public RegulateSetting this[string keyStr]
        {
            get { return (RegulateSetting)Dictionary[keyStr]; }
            set
            {
                // Keeps a replaced setting at its old list position and appends a setting stored
                // under a new key.
                int i = Dictionary.Contains(keyStr) ? Values.IndexOf(Dictionary[keyStr]) : -1;
                Dictionary[keyStr] = value;
                if (i >= 0) Values[i] = value; else Values.Add(value);
            }
        }
        public int Count
        {
            get { return Dictionary.Count; }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return Values.GetEnumerator();
        }


        public void ReadXml(String strXml)
        {

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(strXml);

            System.Xml.XmlElement root = doc.DocumentElement;

            //遍历所有项
            RegulateSetting obj;
            // Each child needs UserID, QueryName, QueryTypeName and QueryInfo elements, or
            // InnerText on the null result throws NullReferenceException. Settings are appended
            // without clearing, and a repeated key throws ArgumentException.
            foreach (System.Xml.XmlNode node in root.ChildNodes)
            {
                obj = new RegulateSetting();
                obj.UserID = Convert.ToString(node.SelectSingleNode("UserID").InnerText.ToLower());
                obj.QueryName = Convert.ToString(node.SelectSingleNode("QueryName").InnerText);
                obj.QueryTypeName = Convert.ToString(node.SelectSingleNode("QueryTypeName").InnerText);
                obj.QueryInfo = Convert.ToString(node.SelectSingleNode("QueryInfo").InnerText);

                Add(obj);
                obj = null;
            }

        }
        public string GetXml()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(@"<Users></Users>");
            System.Xml.XmlElement root = doc.DocumentElement;


            XmlElement node;
            XmlNode node1;
            foreach (RegulateSetting obj in Values)
            {
                node = doc.CreateElement("RegulateSetting");


                node1 = doc.CreateElement("UserID");
                // The UserID is written in lower case, the same form ReadXml produces, so a
                // written document reads back under the same keys.
                node1.InnerText = obj.UserID.ToString().ToLower();
                node.AppendChild(node1);
                node1 = null;

                node1 = doc.CreateElement("QueryName");

                node1.InnerText = obj.QueryName.ToString();
                node.AppendChild(node1);
                node1 = null;

                node1 = doc.CreateElement("QueryTypeName");

                node1.InnerText = obj.QueryTypeName.ToString();
                node.AppendChild(node1);
                node1 = null;
                node1 = doc.CreateElement("QueryInfo");

                node1.InnerText = obj.QueryInfo.ToString();
                node.AppendChild(node1);
                node1 = null;
                root.AppendChild(node);
            }
            return doc.InnerXml;

        }
    }
}
