/*
 * Holds one report cell: item, up to three dimension identifiers, a period count and thirteen
 * per-period target groups. GetXml writes the first two dimensions plus a selection of the period
 * groups. The constructor fills PeriodList with thirteen CtrlReportTargetGroup objects. The
 * indexer casts entries of that list. GetXml uses Period to decide which list positions are
 * emitted and what their elements are named.
 */
using System;
using System.Xml;
using System.Collections;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// Summary description for CtrlReportCellDetail.
    /// </summary>
    public class CtrlReportCellDetail
    {
        private int mPeriod;
        private string mPeriodType;
        /// <summary>
        /// Capacity 13 only reserves room; the constructor adds the entries. Replacing the list
        /// through the setter drops them, and the indexer then casts whatever the new list holds.
        /// </summary>
        private ArrayList mPeriodList = new ArrayList(13);
        /// <summary>
        /// 时段报表单元填报的数量列表.ArrayList中的数量,其元素个数恒为13.
        /// </summary>
        public ArrayList PeriodList
        {
            set { mPeriodList = value; }
            get { return mPeriodList; }
        }
        /// <summary>
        /// 时段报表单元填报的数量值
        /// </summary>
        public CtrlReportTargetGroup this[int index]
        {
            // The index is zero-based into PeriodList; GetXml never emits position 0.
            get { return (CtrlReportTargetGroup)(this.PeriodList[index]); }
        }
        /// <summary>
        /// 初始化13个时段的数量
        /// </summary>
        public CtrlReportCellDetail()
        {
            // The loop runs thirteen times, filling positions 0 to 12 with fresh groups.
            for (int i = 1; i <= 13; i++)
            {
                CtrlReportTargetGroup targetVal = new CtrlReportTargetGroup();
                this.PeriodList.Add(targetVal);
            }
        }
        private string mItemCode = "";
        /// <summary>
        /// 项目编码
        /// </summary>
        public string ItemCode
        {
            set { mItemCode = value; }
            get { return mItemCode; }
        }
        private string mItemName = "";
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ItemName
        {
            set { mItemName = value; }
            get { return mItemName; }
        }
        private string mCaliberKey1 = "";
        /// <summary>
        /// 维度1的标识
        /// </summary>
        public string CaliberKey1
        {
            set { mCaliberKey1 = value; }
            get { return mCaliberKey1; }
        }
        private string mCaliberCode1 = "";
        /// <summary>
        /// 维度1的代码
        /// </summary>
        public string CaliberCode1
        {
            set { mCaliberCode1 = value; }
            get { return mCaliberCode1; }
        }
        private string mCaliberCode1Name = "";
        /// <summary>
        /// 维度1的名称
        /// </summary>
        public string CaliberCode1Name
        {
            set { mCaliberCode1Name = value; }
            get { return mCaliberCode1Name; }
        }

        private string mCaliberKey2 = "";
        /// <summary>
        /// 维度2的标识
        /// </summary>
        public string CaliberKey2
        {
            set { mCaliberKey2 = value; }
            get { return mCaliberKey2; }
        }
        private string mCaliberCode2 = "";
        /// <summary>
        /// 维度2的代码
        /// </summary>
        public string CaliberCode2
        {
            set { mCaliberCode2 = value; }
            get { return mCaliberCode2; }
        }

        private string mCaliberCode2Name = "";
        /// <summary>
        /// 维度2的名称
        /// </summary>
        public string CaliberCode2Name
        {
            set { mCaliberCode2Name = value; }
            get { return mCaliberCode2Name; }
        }
        private string mCaliberKey3 = "";
        /// <summary>
        /// 维度3的标识
        /// </summary>
        public string CaliberKey3
        {
            set { mCaliberKey3 = value; }
            get { return mCaliberKey3; }
        }
        private string mCaliberCode3 = "";
        /// <summary>
        /// 维度3的代码
        /// </summary>
        public string CaliberCode3
        {
            set { mCaliberCode3 = value; }
            get { return mCaliberCode3; }
        }

        /// <summary>
        /// 时段
        /// </summary>
        public int Period
        {
            set { mPeriod = value; }
            get { return mPeriod; }
        }
        /// <summary>
        /// 时段类型
        /// </summary>
        public string PeriodType
        {
            set { mPeriodType = value; }
            get { return mPeriodType; }
        }
        /// <summary>
        /// 转换成XML
        /// </summary>
        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<CtrlReportCellDetail></CtrlReportCellDetail>");
            XmlElement root = doc.DocumentElement;

            XmlNode node;
            // Only the first two dimensions are written; CaliberKey3, CaliberCode3, ItemCode,
            // ItemName and PeriodType are not. Each written value must be non-null because
            // ToString is called on it.
            node = doc.CreateElement("CaliberKey1");
            node.InnerText = this.CaliberKey1.ToString();
            root.AppendChild(node);
            node = null;

            node = doc.CreateElement("CaliberCode1");
            node.InnerText = this.CaliberCode1.ToString();
            root.AppendChild(node);
            node = null;

            node = doc.CreateElement("CaliberCode1Name");
            node.InnerText = this.CaliberCode1Name.ToString();
            root.AppendChild(node);
            node = null;

            node = doc.CreateElement("CaliberKey2");
            node.InnerText = this.CaliberKey2.ToString();
            root.AppendChild(node);
            node = null;

            node = doc.CreateElement("CaliberCode2");
            node.InnerText = this.CaliberCode2.ToString();
            root.AppendChild(node);
            node = null;

            node = doc.CreateElement("CaliberCode2Name");
            node.InnerText = this.CaliberCode2Name.ToString();
            root.AppendChild(node);
            node = null;
            
            // Period is the number of groups to emit; zero or a negative value emits none, so the
            // division below never sees zero.
            for (int i = 1; i <= this.Period; i++)
            {
                // Name suffix and list position are both 12 / Period * (i - 1) + 1 with integer
                // division; e.g. Period 4 gives a step of 3 and emits Period1, Period4, Period7,
                // Period10, while Period 12 emits Period1 to Period12.
                node = doc.CreateElement("Period" + Convert.ToString(12 / Period * (i - 1) + 1));
                // Each group's own XML becomes the inner markup of its PeriodN element, so it must
                // be well-formed.
                node.InnerXml = ((CtrlReportTargetGroup)this.mPeriodList[12 / Period * (i - 1) + 1]).GetXml();
                root.AppendChild(node);
                node = null;
            }
            return doc.InnerXml;
        }
    }
}
