/*
 * Holds one archive definition (key, name, grouping key, coding rule, origin, timestamp and a
 * column collection) and converts it to and from an XML element. Scalar values go into attributes
 * on the root, and the columns are nested inside it. GetXml builds the element. ReadXml(string)
 * parses text and passes the root to ReadXml(XmlNode), which fills the fields. CompareTo reuses
 * GetXml to decide whether two archives share a structure. The three flag properties are computed
 * from SortKey and CodingRule each time they are read, so they follow any change to those strings
 * at once.
 */
using System;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// 档案实例类
    /// </summary>
    public class Archive : IXmlSerialization
    {
        private string mKey = "";
        /// <summary>
        /// 档案标识符
        /// </summary>
        public string Key
        {
            get { return mKey; }
            set { mKey = value; }
        }

        private string mName = "";
        /// <summary>
        /// 档案名称
        /// </summary>
        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        private string mSortKey = "";
        /// <summary>
        /// 档案分组标识符
        /// </summary>
        public string SortKey
        {
            get { return mSortKey; }
            set { mSortKey = value; }
        }

        private string mTimeStamp = "";
        /// <summary>
        /// 最后修改标记
        /// </summary>
        public string TimeStamp
        {
            get { return mTimeStamp; }
            set { mTimeStamp = value; }
        }

        private string mCodingRule = "";
        /// <summary>
        /// 编码规则
        /// </summary>
        public string CodingRule
        {
            get { return mCodingRule; }
            set { mCodingRule = value; }
        }

        /// <summary>
        /// Source starts as Custom, the same value ReadXml falls back to when the XML has no Source
        /// attribute.
        /// </summary>
        private BGEnum.SourceEnum source = BGEnum.SourceEnum.Custom;
        /// <summary>
        /// 来源
        /// </summary>
        public BGEnum.SourceEnum Source
        {
            get { return source; }
            set { source = value; }
        }

        private ArchiveColumnCollection mColumnList = new ArchiveColumnCollection();
        /// <summary>
        /// 档案字段集合
        /// </summary>
        public ArchiveColumnCollection Columns
        {
            get { return mColumnList; }
            set { mColumnList = value; }
        }
        /// <summary>
        /// 是否包含档案分组
        /// </summary>
        public bool HasSortArchive
        {
            // Any SortKey other than the empty string counts as grouped, including null, because
            // only equality with "" is tested.
            get
            {
                if (mSortKey != "")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// 是否分组类
        /// </summary>
        public bool IsSort
        {
            get
            {
                // CodingRule alone decides this flag; SortKey is not consulted.
                if (mCodingRule == "")
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        /// <summary>
        /// 是否一般档案
        /// </summary>
        public bool IsGeneral
        {
            get
            {
                // General means both tests fail, i.e. CodingRule and SortKey are both exactly "".
                if ((!IsSort) && (!HasSortArchive))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 得到XML
        /// </summary>
        /// <returns></returns>
        public string GetXml()
        {

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml("<Archive></Archive>");
            XmlElement root = xmldoc.DocumentElement;
            root.SetAttribute("Key", this.Key);
            root.SetAttribute("Name", this.Name);
            root.SetAttribute("SortKey", this.SortKey);
            root.SetAttribute("CodingRule", this.CodingRule);
            root.SetAttribute("Source", this.Source.ToString());
            root.SetAttribute("TimeStamp", this.TimeStamp);

            // Assigning InnerXml parses the column markup as child content of the root, so the
            // column collection must return well-formed XML or this line throws.
            root.InnerXml += this.Columns.GetXml();
            return xmldoc.InnerXml;
        }
        /// <summary>
        /// 从XML初始化
        /// </summary>
        /// <param name="xml"></param>
        public void ReadXml(string xml)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xml);
            XmlNode arcNode = xmldoc.DocumentElement;
            ReadXml(arcNode);
        }
        /// <summary>
        /// 从XML初始化
        /// </summary>
        /// <param name="arcNode"></param>
        public void ReadXml(XmlNode arcNode)
        {
            // Key, Name, SortKey, CodingRule and TimeStamp are required attributes: a missing one
            // makes SelectSingleNode return null and InnerText throw, leaving the fields assigned
            // before it already changed.
            this.Key = Convert.ToString(arcNode.SelectSingleNode("@Key").InnerText);
            this.Name = Convert.ToString(arcNode.SelectSingleNode("@Name").InnerText);
            this.SortKey = Convert.ToString(arcNode.SelectSingleNode("@SortKey").InnerText);
            this.CodingRule = arcNode.SelectSingleNode("@CodingRule").InnerText;
            // Source is the only optional attribute; without it the archive is reset to Custom
            // rather than keeping its previous origin.
            XmlNode node = arcNode.SelectSingleNode("@Source");
            if (node != null)
            {
                source = BGEnum.ToSourceEnum(node.InnerText);
            }
            else
            {
                source = BGEnum.SourceEnum.Custom;
            }
            this.TimeStamp = Convert.ToString(arcNode.SelectSingleNode("@TimeStamp").InnerText);

            // Columns are read from the child element named Columns, so that element must exist
            // for this call to receive a node.
            this.Columns.ReadXml(arcNode.SelectSingleNode("Columns"));
        }
        /// <summary>
        /// 比较档案结构是否相同
        /// </summary>
        public bool CompareTo(Archive orther)
        {
            // Equal means identical structure XML: Key, Name, SortKey, CodingRule and column
            // markup must match, while TimeStamp, Source and column codes are ignored; a null
            // argument throws.
            return this.GetStructureXml() == orther.GetStructureXml();
        }

        private string GetStructureXml()
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(this.GetXml());
            // The attributes are blanked rather than removed, so both serialized strings keep the
            // same shape and only the compared values matter.
            xmldoc.DocumentElement.Attributes["TimeStamp"].Value = "";
            xmldoc.DocumentElement.Attributes["Source"].Value = "";
            // Every ColumnCode element at any depth is emptied, e.g. two archives whose columns
            // differ only in their codes produce the same string here.
            XmlNodeList nodeList = xmldoc.DocumentElement.SelectNodes(".//ColumnCode");
            foreach (XmlNode node in nodeList)
            {
                node.InnerText = "";
            }

            return xmldoc.InnerXml;
        }
    }
}
