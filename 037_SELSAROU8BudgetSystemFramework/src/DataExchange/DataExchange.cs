/*
 * Describes one data exchange scheme and converts it to and from an XML string. GetXml writes a
 * <DataExchange> root with ID, PreviewValueXML, ContentID, ContentName, MessagesXML, ConditionXML
 * and ContentValueXML children, inserting the preview, message, condition and content values as
 * markup rather than as text. ReadXml finds those children by name, so their order does not
 * matter; it fills the message collection and a Condition the caller supplies, and leaves ID and
 * ClintOpDate as they were. Before GetXml is called, every string property and Condition must be
 * set, and the inserted values must be well-formed fragments.
 */
using System;
using System.Xml;

namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
    /// <summary>
    /// 数据交换方案定义类
    /// </summary>
    [Serializable]
    public class DataExchange
    {
        private int mID;
        /// <summary>
        /// 数据交换方案ID
        /// </summary>
        public int ID
        {
            get { return mID; }
            set { mID = value; }
        }

        private string mContentID;
        /// <summary>
        /// 发布单ID
        /// </summary>
        public string ContentID
        {
            get { return mContentID; }
            set { mContentID = value; }
        }

        private string mContentName;
        /// <summary>
        /// 发布单名称
        /// </summary>
        public string ContentName
        {
            get { return mContentName; }
            set { mContentName = value; }
        }

        /// <summary>
        /// Created with the object, so MessageCollection can be used without being set first;
        /// ReadXml calls ReadXml on this same instance.
        /// </summary>
        private AppendMessageCollection mMessageCollection = new AppendMessageCollection();
        /// <summary>
        /// 数据发布方案
        /// </summary>
        public AppendMessageCollection MessageCollection
        {
            get { return mMessageCollection; }
            set { mMessageCollection = value; }
        }

        /// <summary>
        /// No default: Condition is null until it is set directly or through ReadXml, and GetXml
        /// needs it to be non-null.
        /// </summary>
        private Condition mCondition;
        /// <summary>
        /// 提取数据条件
        /// </summary>
        public Condition Condition
        {
            get { return mCondition; }
            set { mCondition = value; }
        }

        private string mPreviewValueXML;
        /// <summary>
        /// 预览数据
        /// </summary>
        public string PreviewValueXML
        {
            get { return mPreviewValueXML; }
            set { mPreviewValueXML = value; }
        }

        private string mContentValueXML;
        /// <summary>
        /// 发布数据
        /// </summary>
        public string ContentValueXML
        {
            get { return mContentValueXML; }
            set { mContentValueXML = value; }
        }
        /// <summary>
        /// Not part of the XML written or read here; it lives only on the object and on any
        /// serialized copy of it.
        /// </summary>
        private string mClintOpDate = "";
        /// <summary>
        /// 客户端操作日期
        /// </summary>
        public string ClintOpDate
        {
            get { return mClintOpDate; }
            set { mClintOpDate = value; }
        }

        /// <summary>
        /// 读取Xml
        /// </summary>
        /// <param name="strXml">Xml字符串</param>
        public void ReadXml(string strXml, Condition allCondition)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities that the incoming
            // string refers to.
            doc.XmlResolver = null;
            doc.LoadXml(strXml);
            XmlElement root = doc.DocumentElement;

            this.ReadXml(root, allCondition);
        }

        /// <summary>
        /// 读取Xml节点
        /// </summary>
        /// <param name="root">根节点</param>
        public void ReadXml(XmlNode root, Condition allCondition)
        {
            // InnerXml keeps nested markup as a string. SelectSingleNode returns null when the
            // named child is missing, and reading InnerXml or InnerText from that null then throws
            // NullReferenceException.
            PreviewValueXML = Convert.ToString(root.SelectSingleNode("PreviewValueXML").InnerXml);
            ContentID = Convert.ToString(root.SelectSingleNode("ContentID").InnerText);
            ContentName = Convert.ToString(root.SelectSingleNode("ContentName").InnerText);

            this.MessageCollection.ReadXml(Convert.ToString(root.SelectSingleNode("MessagesXML").InnerXml));
            // The caller's Condition object is filled and then stored as this.Condition, so both
            // references point to the same object afterwards.
            allCondition.ReadXml(root.SelectSingleNode("ConditionXML").InnerXml);
            this.Condition=allCondition;
            ContentValueXML = Convert.ToString(root.SelectSingleNode("ContentValueXML").InnerXml);
        }

        /// <summary>
        /// 返回Xml
        /// </summary>
        /// <returns>返回Xml字符串</returns>
        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<DataExchange></DataExchange>");
            XmlElement root = doc.DocumentElement;

            //publish ID
            XmlNode ido;
            ido = doc.CreateElement("ID");
            // Written as text, but ReadXml does not read this element.
            ido.InnerText = ID.ToString();
            root.AppendChild(ido);
            ido = null;

            //previews
            ido = doc.CreateElement("PreviewValueXML");
            // Setting InnerXml parses the string: a null property throws on ToString, and
            // malformed markup throws XmlException.
            ido.InnerXml = PreviewValueXML.ToString();
            root.AppendChild(ido);
            ido = null;

            ido = doc.CreateElement("ContentID");
            ido.InnerText = ContentID.ToString();
            root.AppendChild(ido);
            ido = null;

            ido = doc.CreateElement("ContentName");
            ido.InnerText = ContentName.ToString();
            root.AppendChild(ido);
            ido = null;

            //Message
            ido = doc.CreateElement("MessagesXML");
            ido.InnerXml = this.MessageCollection.GetXml();
            root.AppendChild(ido);
            ido = null;

            //Condition
            ido = doc.CreateElement("ConditionXML");
            ido.InnerXml = this.Condition.GetXml();
            root.AppendChild(ido);
            ido = null;

            //ContentValue
            ido = doc.CreateElement("ContentValueXML");
            ido.InnerXml = ContentValueXML.ToString();
            root.AppendChild(ido);
            ido = null;

            // The root was loaded without an XML declaration, so the returned string starts
            // directly at <DataExchange>.
            return doc.InnerXml;
        }
    }
}
