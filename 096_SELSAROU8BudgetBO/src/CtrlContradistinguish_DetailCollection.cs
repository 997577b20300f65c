/*
 * Stores mappings between control archive codes and budget archive codes. Each detail is keyed by
 * its ID, control archive code and budget archive code joined together, and a parallel Values list
 * keeps insertion order. Add, Remove, Clear and the indexer keep the dictionary and the list in
 * step. GetContsByBudgetCode and GetRightArchiveCodes scan Values to turn a budget archive code
 * into the control codes mapped to it. GetRightArchiveCodes falls back to child budget codes taken
 * from a caliber item collection. ReadXml and GetXml move the details to and from XML elements.
 */
using System;
using System.Xml;
using System.Collections;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// CtrlContradistinguish_Detail 的摘要说明
    /// </summary>
    public class CtrlContradistinguish_DetailCollection : DictionaryBase,IXmlSerialization
    {
        //字段
        private ArrayList mValues;

        public void Add(CtrlContradistinguish_Detail obj)
        {
            // The three parts are joined with no separator. Example: ID "7", CtrlArchiveCode "A1"
            // and BudgetArchiveCode "B2" give "7A1B2". Any details whose parts join to the same
            // text count as duplicates, and Add throws ArgumentException.
            this.Dictionary.Add(obj.ID + obj.CtrlArchiveCode + obj.BudgetArchiveCode, obj);
            this.Values.Add(obj);
        }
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
        public System.Collections.ICollection Keys
        {
            get { return Dictionary.Keys; }
        }
        public void Remove(string key)
        {
            // The detail is fetched by key first, because the list is searched by object. The key
            // is removed after that.
            Values.Remove((CtrlContradistinguish_Detail)this.Dictionary[key]);
            Dictionary.Remove(key);
        }
        //报表里清除集合
        public void Clear()
        {
            // Hides DictionaryBase.Clear and empties both stores directly.
            Dictionary.Clear();
            Values.Clear();
        }
        public new bool Contains(string key)
        {
            return Dictionary.Contains(key);
        }
        public CtrlContradistinguish_Detail this[string key]
        {
            get { return (CtrlContradistinguish_Detail)Dictionary[key]; }
            // The indexer setter replaces the entry in both the dictionary and Values, so
            // enumeration and XML output see the new object.
            set
            {
                int i = Dictionary.Contains(key) ? Values.IndexOf(Dictionary[key]) : -1;
                Dictionary[key] = value;
                if (i >= 0) { Values[i] = value; } else { Values.Add(value); }
            }
        }
        public int Count
        {
            get { return Dictionary.Count; }
        }
        //获取编码数组
        public ArrayList GetContsByBudgetCode(string budgetCode)
        {
            // Matches BudgetArchiveCode exactly and returns the raw CtrlArchiveCode values in
            // Values order. Repeated codes are kept, and no match gives an empty list.
            ArrayList ctrlCodes = new ArrayList();
            foreach (CtrlContradistinguish_Detail obj in Values)
            {
                if (obj.BudgetArchiveCode == budgetCode)
                {
                    ctrlCodes.Add(obj.CtrlArchiveCode);
                }
            }
            return ctrlCodes;
        }
        //获取正确的档案编码集
        public ArrayList GetRightArchiveCodes(CaliberItemCollection ojbCaliberItemCollection,Archive objArchive, string budgetCode)
        {
            // Direct mappings come first. If any detail maps budgetCode itself, only those
            // converted codes are returned, and the child-code fallback below is skipped.
            ArrayList ctrlCodes = new ArrayList();
            CtrlContradistinguish_Detail objDetail;
            //获取从属编码
            foreach (object obj in Values)
            {
                objDetail = (CtrlContradistinguish_Detail)obj;
                if (objDetail.BudgetArchiveCode == budgetCode)
                {
                    ctrlCodes.Add(objDetail.GetRightCtrlArchiveCode());
                }
            }
            if (ctrlCodes.Count > 0)
            {
                return ctrlCodes;
            }

            //请空对照部门，走匹配逻辑
            if (objArchive.SortKey == "" && objArchive.IsSort == false)
            {
                // When the archive has no sort key and sorting is off, no child codes are
                // searched, and the empty list from the direct scan is returned.
                return ctrlCodes; 
            }
            else
            {
                //查找有无子预算编码，按规则查找
                foreach (CaliberItem objItem in ojbCaliberItemCollection)
                {
                    // Caliber items are visited in their collection's order. Each one that
                    // qualifies adds the control codes of every detail mapped to its CaliberCode.
                    string code = objItem.CaliberCode;
                    // IndexOf(...) == 0 keeps only caliber codes that begin with budgetCode.
                    // Example: budgetCode "01" with caliber codes "01", "0102" and "02" selects
                    // "01" and "0102". An empty budgetCode matches every caliber code.
                    if (code.IndexOf(budgetCode, 0) == 0)
                    {
                        // The whole detail list is scanned again for each matching caliber code.
                        // The cost grows with the number of caliber items times the number of
                        // details.
                        foreach (object obj in Values)
                        {
                            objDetail = (CtrlContradistinguish_Detail)obj;
                            if (objDetail.BudgetArchiveCode == objItem.CaliberCode)
                            {
                                ctrlCodes.Add(objDetail.GetRightCtrlArchiveCode());
                            }
                        }
                    }

                }
                return ctrlCodes;

            }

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
            CtrlContradistinguish_Detail obj;
            // Each child needs ID, CtrlArchiveCode, BudgetArchiveCode and Stamp elements, or
            // InnerText on the null result throws NullReferenceException. Details are appended
            // without clearing, and a repeated joined key throws ArgumentException.
            foreach (System.Xml.XmlNode node in root.ChildNodes)
            {
                obj = new CtrlContradistinguish_Detail();
                obj.ID = Convert.ToString(node.SelectSingleNode("ID").InnerText);
                obj.CtrlArchiveCode = Convert.ToString(node.SelectSingleNode("CtrlArchiveCode").InnerText);
                obj.BudgetArchiveCode = Convert.ToString(node.SelectSingleNode("BudgetArchiveCode").InnerText);
                obj.Stamp = Convert.ToString(node.SelectSingleNode("Stamp").InnerText);
                Add(obj);
                obj = null;
            }
        }
        public string GetXml()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(@"<CtrlContradistinguish_Details></CtrlContradistinguish_Details>");
            System.Xml.XmlElement root = doc.DocumentElement;


            XmlElement node;
            XmlNode node1;
            // Each detail becomes one element with four text children, in Values order. ReadXml
            // finds the children by name, so their order is not significant.
            foreach (CtrlContradistinguish_Detail obj in Values)
            {
                node = doc.CreateElement("CtrlContradistinguish_Detail");


                node1 = doc.CreateElement("ID");

                node1.InnerText = obj.ID.ToString();
                node.AppendChild(node1);
                node1 = null;
                node1 = doc.CreateElement("CtrlArchiveCode");

                node1.InnerText = obj.CtrlArchiveCode.ToString();
                node.AppendChild(node1);
                node1 = null;
                
                node1 = doc.CreateElement("BudgetArchiveCode");

                node1.InnerText = obj.BudgetArchiveCode.ToString();
                node.AppendChild(node1);
                node1 = null;
                node1 = doc.CreateElement("Stamp");

                node1.InnerText = obj.Stamp.ToString();
                node.AppendChild(node1);
                node1 = null;

                root.AppendChild(node);
                
            }
            return doc.InnerXml;



        }

        #endregion
    }
}
