/*
 * Holds budget account objects keyed by AccountID, with a parallel Values list that keeps
 * insertion order for enumeration and XML output. Add, Remove, Clear and the indexer update both
 * the dictionary and the list so they stay in step. Count and Contains read the dictionary only.
 * ReadXml and GetXml convert the accounts to and from a BudgetAccounts element in which each
 * BudgetAccount child holds one sub-element per field.
 */
using System;
using System.Xml;
using System.Collections;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// BudgetAccountCollection 的摘要说明。
    /// </summary>
    public class BudgetAccountCollection : DictionaryBase, IXmlSerialization
    {
        public BudgetAccountCollection()
        {
        }
        public void Add(BudgetAccount obj)
        {
            // A duplicate AccountID throws ArgumentException from the dictionary before Values is
            // touched, so the two stores still match.
            this.Dictionary.Add(obj.AccountID, obj);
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
        public void Remove(string accountid)
        {
            // The account object is looked up before its key is removed, because the list is
            // searched by object, not by key.
            Values.Remove((BudgetAccount)this.Dictionary[accountid]);
            Dictionary.Remove(accountid);
        }
        //报表里清除集合
        public void Clear()
        {
            // This Clear hides DictionaryBase.Clear and empties both stores directly, because no
            // OnClearComplete override exists here to clear Values.
            Dictionary.Clear();
            Values.Clear();
        }
        public new bool Contains(string accountid)
        {
            return Dictionary.Contains(accountid);
        }
        public BudgetAccount this[string accountid]
        {
            get { return (BudgetAccount)Dictionary[accountid]; }
            // This setter changes the dictionary entry and keeps Values in step with it.
            set
            {
                // Captures the list position of the object currently under the key before
                // replacing it. A replaced account stays at that position and a new key is
                // appended.
                int i = Dictionary.Contains(accountid) ? Values.IndexOf(Dictionary[accountid]) : -1;
                Dictionary[accountid] = value;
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
        #region IXmlSerialization 成员
        public void ReadXml(String strXml)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(strXml);

            System.Xml.XmlElement root = doc.DocumentElement;

            //遍历所有项
            BudgetAccount obj;
            // Reads every child of the root, whatever the root is named, and appends to the
            // current contents. A missing sub-element makes SelectSingleNode return null and
            // InnerText throw NullReferenceException. A repeated AccountID throws
            // ArgumentException.
            foreach (System.Xml.XmlNode node in root.ChildNodes)
            {
                obj = new BudgetAccount();
                obj.AccountID = Convert.ToString(node.SelectSingleNode("AccountID").InnerText);
                obj.ServerCode = Convert.ToString(node.SelectSingleNode("ServerCode").InnerText);
                obj.DataSource = Convert.ToString(node.SelectSingleNode("DataSource").InnerText);
                obj.UserName = Convert.ToString(node.SelectSingleNode("UserName").InnerText);
                obj.UserPassword = Convert.ToString(node.SelectSingleNode("UserPassword").InnerText);
                obj.ConnString = Convert.ToString(node.SelectSingleNode("ConnString").InnerText);
                obj.CtrlAccountID = Convert.ToString(node.SelectSingleNode("CtrlAccountID").InnerText);
                obj.Stamp = Convert.ToString(node.SelectSingleNode("Stamp").InnerText);
                Add(obj);
                obj = null;
            }
        }
        public string GetXml()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(@"<BudgetAccounts></BudgetAccounts>");
            System.Xml.XmlElement root = doc.DocumentElement;


            XmlElement node;
            XmlNode node1;
            // Sub-elements are written in a fixed order but read back by name, so their order does
            // not matter to ReadXml. Calling ToString on a null field throws
            // NullReferenceException.
            foreach (BudgetAccount obj in Values)
            {
                node = doc.CreateElement("BudgetAccount");


                node1 = doc.CreateElement("AccountID");

                node1.InnerText = obj.AccountID.ToString();
                node.AppendChild(node1);
                node1 = null;
                node1 = doc.CreateElement("ServerCode");

                node1.InnerText = obj.ServerCode.ToString();
                node.AppendChild(node1);
                node1 = null;
                node1 = doc.CreateElement("DataSource");

                node1.InnerText = obj.DataSource.ToString();
                node.AppendChild(node1);
                node1 = null;
                node1 = doc.CreateElement("UserName");

                node1.InnerText = obj.UserName.ToString();
                node.AppendChild(node1);
                node1 = null;
                node1 = doc.CreateElement("UserPassword");

                node1.InnerText = obj.UserPassword.ToString();
                node.AppendChild(node1);
                node1 = null;
                node1 = doc.CreateElement("ConnString");

                node1.InnerText = obj.ConnString.ToString();
                node.AppendChild(node1);
                node1 = null;
                node1 = doc.CreateElement("CtrlAccountID");

                node1.InnerText = obj.CtrlAccountID.ToString();
                node.AppendChild(node1);
                node1 = null;
                node1 = doc.CreateElement("Stamp");

                node1.InnerText = obj.Stamp.ToString();
                node.AppendChild(node1);
                node1 = null;

                // Each account element is attached after all its children are filled in. The
                // returned InnerXml has no XML declaration, because the document was loaded from a
                // bare root element.
                root.AppendChild(node);
            }
            return doc.InnerXml;



        }

        #endregion
    }
}
