/*
 * Carries one occurrence-statistics entry for a budget item: the item code and name, TargetGroup,
 * a period, an averaging flag, three caliber values with their names, an enable flag and a
 * collection of detail rows. GetXml turns the entry into an XML string with one child element per
 * value, plus a wrapper element holding the detail collection's own XML. ReadXml parses such a
 * string back into the same properties and hands the wrapper's inner markup to the collection's
 * ReadXml. The two methods work as a pair, because ReadXml looks up exactly the element names that
 * GetXml writes.
 */
using System;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    //发生额统计数据结构
    public class CtrlFactDatasCellStructure
    {
        /// <summary>
        /// ItemCode_Field['预算项目编码']
        /// </summary>
        private string mItemCode;
        /// <summary>
        /// ItemName_Field['预算项目名称']
        /// </summary>
        private string mItemName;
        /// <summary>
        /// TargetGroup_Field['统计口径组']
        /// </summary>
        private string mTargetGroup;
        /// <summary>
        /// Period_Field["期间"]
        /// </summary>
        private int mPeriod;
        /// <summary>
        /// AverageFunction_Field['求均值标志']
        /// </summary>
        private int mAverageFunction;
        /// <summary>
        /// CaliberCode1_Field[ '口径值1']
        /// </summary>
        private string mCaliberCode1;
        /// <summary>
        /// CaliberCode1Name_Field[ '口径值名称1']
        /// </summary>
        private string mCaliberCode1Name;
        /// <summary>
        /// CaliberCode2_Field['口径值2']
        /// </summary>
        private string mCaliberCode2;
        /// <summary>
        /// CaliberCode2Name_Field['口径值名称2']
        /// </summary>
        private string mCaliberCode2Name;
        /// <summary>
        /// CaliberCode3_Field['口径值3']
        /// </summary>
        private string mCaliberCode3;
        /// <summary>
        /// CaliberCode3Name_Field['口径值名称3']
        /// </summary>
        private string mCaliberCode3Name;
        /// <summary>
        /// StartCtrl_Field['是否启用该规则']
        /// </summary>
        private bool mStartCtrl;
        /// <summary>
        /// CtrlFactDatasCellDetails_Field['控制发生额明细']
        /// </summary>
        private CtrlFactDatasCellDetailCollection mCtrlFactDatasCellDetails = new CtrlFactDatasCellDetailCollection();



        /// <summary>
        /// The constructor leaves every string field null, Period and AverageFunction at 0 and
        /// StartCtrl false; the detail collection is the only member created up front.
        /// </summary>
        public CtrlFactDatasCellStructure()
        {

        }

        /// <summary>
        /// 预算项目编码
        /// </summary>
        public string ItemCode
        {
            get { return mItemCode; }
            set { mItemCode = value; }
        }
        /// <summary>
        /// 预算项目名称
        /// </summary>
        public string ItemName
        {
            get { return mItemName; }
            set { mItemName = value; }
        }
        /// <summary>
        /// 统计口径组
        /// </summary>
        public string TargetGroup
        {
            get { return mTargetGroup; }
            set { mTargetGroup = value; }
        }
        /// <summary>
        /// 期间
        /// </summary>
        public int Period
        {
            get { return mPeriod; }
            set { mPeriod = value; }
        }
        /// <summary>
        /// 求均值标志
        /// </summary>
        public int AverageFunction
        {
            // Stored as an int rather than a bool, and written to XML through ToString, so any
            // integer round-trips; for example 1 is written as "1" and read back as 1 by
            // Convert.ToInt32.
            get { return mAverageFunction; }
            set { mAverageFunction = value; }
        }
        /// <summary>
        /// 口径值1
        /// </summary>
        public string CaliberCode1
        {
            get { return mCaliberCode1; }
            set { mCaliberCode1 = value; }
        }
        /// <summary>
        /// 口径值名称1
        /// </summary>
        public string CaliberCode1Name
        {
            get { return mCaliberCode1Name; }
            set { mCaliberCode1Name = value; }
        }
        /// <summary>
        /// 口径值2
        /// </summary>
        public string CaliberCode2
        {
            get { return mCaliberCode2; }
            set { mCaliberCode2 = value; }
        }
        /// <summary>
        /// 口径值名称2
        /// </summary>
        public string CaliberCode2Name
        {
            get { return mCaliberCode2Name; }
            set { mCaliberCode2Name = value; }
        }
        /// <summary>
        /// 口径值3
        /// </summary>
        public string CaliberCode3
        {
            get { return mCaliberCode3; }
            set { mCaliberCode3 = value; }
        }
        /// <summary>
        /// 口径值名称3
        /// </summary>
        public string CaliberCode3Name
        {
            get { return mCaliberCode3Name; }
            set { mCaliberCode3Name = value; }
        }
        /// <summary>
        /// 是否启用该规则
        /// </summary>
        public bool StartCtrl
        {
            get { return mStartCtrl; }
            set { mStartCtrl = value; }
        }
        /// <summary>
        /// 控制发生额合计
        /// </summary>
        public CtrlFactDatasCellDetailCollection CtrlFactDatasCellDetails
        {
            // ReadXml and GetXml both act on whatever collection this property holds when they are
            // called, including one assigned through this setter.
            get { return mCtrlFactDatasCellDetails; }
            set { mCtrlFactDatasCellDetails = value; }
        }

        /// <summary>
        /// 从XML中读取类的信息
        /// </summary>
        /// <param name="strXml">XML结构字符串</param>
        public void ReadXml(string strXml)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // LoadXml throws XmlException on malformed text.
            xmlDoc.LoadXml(strXml);

            // Values are found by child element name with SelectSingleNode, so the order of the
            // children does not matter. A missing element makes SelectSingleNode return null and
            // the InnerText access throw NullReferenceException; properties assigned before that
            // point keep their new values.
            XmlElement xmlElement = xmlDoc.DocumentElement;
            // StartCtrl is not read back, as GetXml does not write it.
            this.ItemCode = Convert.ToString(xmlElement.SelectSingleNode("ItemCode").InnerText);
            this.ItemName = Convert.ToString(xmlElement.SelectSingleNode("ItemName").InnerText);
            this.TargetGroup = Convert.ToString(xmlElement.SelectSingleNode("TargetGroup").InnerText);
            // Convert.ToInt32 throws FormatException when the Period text is not an integer; for
            // example "3" gives 3, while "3.0" fails.
            this.Period = Convert.ToInt32(xmlElement.SelectSingleNode("Period").InnerText);
            this.AverageFunction = Convert.ToInt32(xmlElement.SelectSingleNode("AverageFunction").InnerText);
            this.CaliberCode1 = Convert.ToString(xmlElement.SelectSingleNode("CaliberCode1").InnerText);
            this.CaliberCode2 = Convert.ToString(xmlElement.SelectSingleNode("CaliberCode2").InnerText);
            this.CaliberCode3 = Convert.ToString(xmlElement.SelectSingleNode("CaliberCode3").InnerText);
            this.CaliberCode1Name = Convert.ToString(xmlElement.SelectSingleNode("CaliberCode1Name").InnerText);
            this.CaliberCode2Name = Convert.ToString(xmlElement.SelectSingleNode("CaliberCode2Name").InnerText);
            this.CaliberCode3Name = Convert.ToString(xmlElement.SelectSingleNode("CaliberCode3Name").InnerText);
            // This reads into the existing CtrlFactDatasCellDetails object rather than a new one;
            // the wrapper's InnerXml is the string GetXml got from the collection, so the
            // collection parses its own format.
            this.CtrlFactDatasCellDetails.ReadXml(xmlElement.SelectSingleNode("CtrlFactDatasCellDetailsAll").InnerXml);

        }
        /// <summary>
        /// 获得类的XML结构
        /// </summary>
        /// <returns></returns>
        public string GetXml()
        {
            // All string fields start as null here; an unset field is written as empty text.
            XmlDocument xmlDoc = new XmlDocument();
            // Starts from an empty root named after the class; each value then becomes one child
            // element, appended in the fixed order below.
            xmlDoc.LoadXml("<CtrlFactDatasCellStructure></CtrlFactDatasCellStructure>");
            XmlElement rootElement = xmlDoc.DocumentElement;

            // One XmlNode variable is reused for every child; setting it to null after AppendChild
            // does not detach the child, which stays under the root.
            XmlNode element;

            //指定预算项目编码
            element = xmlDoc.CreateElement("ItemCode");
            // Because a null ItemCode is written as "", reading the XML back gives an empty string
            // rather than null.
            element.InnerText = this.ItemCode ?? string.Empty;
            rootElement.AppendChild(element);
            element = null;

            //指定预算项目名称
            element = xmlDoc.CreateElement("ItemName");
            element.InnerText = this.ItemName ?? string.Empty;
            rootElement.AppendChild(element);
            element = null;

            //指定统计口径组 
            element = xmlDoc.CreateElement("TargetGroup");
            element.InnerText = this.TargetGroup ?? string.Empty;
            rootElement.AppendChild(element);
            element = null;

            // 指定期间
            element = xmlDoc.CreateElement("Period");
            // Period is a value type and always has a value, so it needs no null guard; for
            // example 12 is written as "12".
            element.InnerText = this.Period.ToString();
            rootElement.AppendChild(element);
            element = null;

            //指定求均值标志 
            element = xmlDoc.CreateElement("AverageFunction");
            element.InnerText = this.AverageFunction.ToString();
            rootElement.AppendChild(element);
            element = null;

            //指定口径值1
            element = xmlDoc.CreateElement("CaliberCode1");
            element.InnerText = this.CaliberCode1 ?? string.Empty;
            rootElement.AppendChild(element);
            element = null;

            //指定口径值2
            element = xmlDoc.CreateElement("CaliberCode2");
            element.InnerText = this.CaliberCode2 ?? string.Empty;
            rootElement.AppendChild(element);
            element = null;

            //指定口径值3
            element = xmlDoc.CreateElement("CaliberCode3");
            element.InnerText = this.CaliberCode3 ?? string.Empty;
            rootElement.AppendChild(element);
            element = null;

            //指定口径值名称1
            element = xmlDoc.CreateElement("CaliberCode1Name");
            element.InnerText = this.CaliberCode1Name ?? string.Empty;
            rootElement.AppendChild(element);
            element = null;

            //指定口径值名称2
            element = xmlDoc.CreateElement("CaliberCode2Name");
            element.InnerText = this.CaliberCode2Name ?? string.Empty;
            rootElement.AppendChild(element);
            element = null;

            //指定口径值名称3
            element = xmlDoc.CreateElement("CaliberCode3Name");
            element.InnerText = this.CaliberCode3Name ?? string.Empty;
            rootElement.AppendChild(element);
            element = null;

            //指定控制发生额合计明细
            element = xmlDoc.CreateElement("CtrlFactDatasCellDetailsAll");
            // Assigning InnerXml parses the collection's XML as child markup instead of escaping
            // it as text, so the details stay a real subtree; malformed text makes this assignment
            // throw XmlException.
            element.InnerXml = this.CtrlFactDatasCellDetails.GetXml();
            rootElement.AppendChild(element);
            element = null;

            // Returns the document text without an XML declaration, because the document was
            // loaded from a fragment that had none.
            return xmlDoc.InnerXml;
        }
    }
}
