/*
 * Holds the sender, destination, version and accounting-date fields of one data transfer and
 * converts them to and from a small XML document. GetXml writes a Condition root with one child
 * element per field, then calls GetOtherXml. ReadXml reads the same child elements back, then
 * calls ReadOtherXml. A subclass that adds fields overrides both hooks as a pair so its extra
 * elements survive a round trip.
 */
using System;
using System.Xml;

namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
    /// <summary>
    /// 传递条件
    /// </summary>
    [Serializable]
    public class Condition
    {
        /// <summary>
        /// Every field starts as an empty string, so GetXml on a fresh instance writes six empty
        /// elements rather than failing.
        /// </summary>
        private string mSendOrgCode = "";
        private string mSendOrgName = "";
        private string mDestinationOrgCode = "";
        private string mDestinationOrgName = "";
        private string mVersionCode = "";
        private string mLogDate = "";

        public Condition()
        {
        }
        #region 属性

        /// <summary>
        /// 发送方区域组织机构代码
        /// </summary>
        public string SendOrgCode
        {
            get { return mSendOrgCode; }
            set { mSendOrgCode = value; }
        }
        /// <summary>
        /// 发送方区域组织机构名称
        /// </summary>
        public string SendOrgName
        {
            get { return mSendOrgName; }
            set { mSendOrgName = value; }
        }
        /// <summary>
        /// 目的方区域组织机构代码
        /// </summary>
        public string DestinationOrgCode
        {
            get { return mDestinationOrgCode; }
            set { mDestinationOrgCode = value; }
        }
        /// <summary>
        /// 目的方区域组织机构名称
        /// </summary>
        public string DestinationOrgName
        {
            get { return mDestinationOrgName; }
            set { mDestinationOrgName = value; }
        }
        /// <summary>
        /// 版本编码
        /// </summary>
        public string VersionCode
        {
            get { return mVersionCode; }
            set { mVersionCode = value; }
        }
        /// <summary>
        /// 传递的会计日期
        /// </summary>
        public string LogDate
        {
            get { return mLogDate; }
            set { mLogDate = value; }
        }
        #endregion
        #region function

        /// <summary>
        /// 从XML对象中读取相关数据填充属性
        /// </summary>
        /// <param name="strXml">xml字符串对象</param>
        public void ReadXml(string strXml)
        {
            XmlDocument myDoc = new XmlDocument();
            // With XmlResolver cleared, the parser does not fetch external DTDs or entities named
            // in the input string.
            myDoc.XmlResolver = null;
            myDoc.LoadXml(strXml);
            XmlElement pElement = myDoc.DocumentElement;
            string ss = Convert.ToString(pElement.SelectSingleNode("SendOrgCode").InnerText);
            // SelectSingleNode returns null for a missing child, so all six elements must be
            // present under the root or InnerText throws a NullReferenceException. Empty elements
            // are accepted and give an empty string. The root's own name is never checked.
            SendOrgCode = Convert.ToString(pElement.SelectSingleNode("SendOrgCode").InnerText);
            SendOrgName = Convert.ToString(pElement.SelectSingleNode("SendOrgName").InnerText);
            DestinationOrgCode = Convert.ToString(pElement.SelectSingleNode("DestinationOrgCode").InnerText);
            DestinationOrgName = Convert.ToString(pElement.SelectSingleNode("DestinationOrgName").InnerText);
            VersionCode = Convert.ToString(pElement.SelectSingleNode("VersionCode").InnerText);
            LogDate = Convert.ToString(pElement.SelectSingleNode("LogDate").InnerText);
            // Runs after the base fields are set, so a subclass reads its own child elements from
            // the same root.
            ReadOtherXml(pElement);
        }

        /// <summary>
        /// 从XML中读取子类增加的属性
        /// </summary>
        /// <param name="node">父节点</param>
        protected virtual void ReadOtherXml(System.Xml.XmlNode node) { }

        /// <summary>
        /// 转换成相应的XML
        /// </summary>
        /// <returns>xml字符串</returns>
        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            // Children go under this root in a fixed order: SendOrgCode, SendOrgName,
            // DestinationOrgCode, DestinationOrgName, VersionCode, LogDate, then whatever the
            // subclass hook appends.
            doc.LoadXml("<Condition></Condition>");

            XmlElement nodeCondition = doc.DocumentElement;

            System.Xml.XmlNode element2 = doc.CreateElement("SendOrgCode");
            // The setters accept null, but ToString on a null property throws here, so every
            // property must be non-null before GetXml is called.
            element2.InnerText = SendOrgCode.ToString();
            nodeCondition.AppendChild(element2);
            element2 = null;

            element2 = doc.CreateElement("SendOrgName");
            element2.InnerText = SendOrgName.ToString();
            nodeCondition.AppendChild(element2);
            element2 = null;
           
            element2 = doc.CreateElement("DestinationOrgCode");
            element2.InnerText = DestinationOrgCode.ToString();
            nodeCondition.AppendChild(element2);
            element2 = null;

            element2 = doc.CreateElement("DestinationOrgName");
            element2.InnerText = DestinationOrgName.ToString(); ;
            nodeCondition.AppendChild(element2);
            element2 = null;

            element2 = doc.CreateElement("VersionCode");
            element2.InnerText = VersionCode.ToString();
            nodeCondition.AppendChild(element2);
            element2 = null;

           
            element2 = doc.CreateElement("LogDate");
            element2.InnerText = LogDate.ToString();
            nodeCondition.AppendChild(element2);
            element2 = null;

            // The hook gets the same document so it can create elements that can be appended to
            // this root.
            GetOtherXml(doc, nodeCondition);

            // The document was loaded without an XML declaration, so InnerXml is just the
            // Condition element, which ReadXml can load back.
            return doc.InnerXml;
        }

        /// <summary>
        /// 将子类条件转换写入到XML中
        /// </summary>
        /// <param name="doc">XMLDocument</param>
        /// <param name="node">父节点</param>
        protected virtual void GetOtherXml(XmlDocument doc, System.Xml.XmlNode node) { }
        #endregion
    }
}
