/*
 * Extends FormContent with the filter settings of a custom query: a version code, a period type
 * with start and end periods, and a condition expression with its display and SQL forms.
 * FormContent calls the two overrides last when it writes and reads its XML. These settings
 * therefore travel as a FilterCondition element under the form's root, next to the Constitute
 * data. ConditionExpressionSql is neither written nor read there, so it exists only on the object.
 */
using System;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
	public class CustomQueryFormContent : FormContent
    {
        private string mVersionCode;
        private BGEnum.PeriodType mPeriodType;
        private int mPeriodStart;
        private int mPeriodEnd;
        private string mConditionExpression;
        /// <summary>
        /// Starts as an empty string. A read that finds no ConditionExpressionShow attribute leaves
        /// the property as it was, which on a new object is this empty string.
        /// </summary>
        private string mConditionExpressionShow = "";//公式为的显示数据
        /// <summary>
        /// Starts as an empty string; nothing in this class puts it into the XML or takes it out.
        /// </summary>
        private string mConditionExpressionSql = "";//公式的sql语句，用于查数据

        public CustomQueryFormContent() 
		{
		}

        public string VersionCode 
        {
            get{ return mVersionCode ;}
            set{ mVersionCode = value;}
        }

        public BGEnum.PeriodType PeriodType 
        {
            get { return mPeriodType; }
            set { mPeriodType = value; }
        }
        public int PeriodStart
        {
            get{ return mPeriodStart ;}
            set{ mPeriodStart = value;}
        }
        public int PeriodEnd 
        {
            get{ return mPeriodEnd ;}
            set{ mPeriodEnd = value;}
        }
        public string ConditionExpression 
        {
            get{ return this.mConditionExpression ;}
            set{ this.mConditionExpression = value;}
        }
        /// <summary>
        /// 查询条件显示
        /// </summary>
        /// <value></value>
        public string ConditionExpressionShow
        {
            get { return this.mConditionExpressionShow; }
            set { this.mConditionExpressionShow = value; }
        }
        /// <summary>
        /// 查询条件转为带{}
        /// </summary>
        /// <value></value>
        public string ConditionExpressionSql
        {
            get { return this.mConditionExpressionSql; }
            set { this.mConditionExpressionSql = value; }
        }
        /// <summary>
        /// 给xmldoc加自定义信息节点
        /// </summary>
        /// <param name="doc"></param>
        protected override void SetOtherXmlData(XmlDocument doc)
        {
            // Appended to the document element after Constitute, because FormContent.GetXmlDoc
            // invokes this hook only once the rest of the document is built.
            XmlElement elmOtherInfo = doc.CreateElement("FilterCondition");
            doc.DocumentElement.AppendChild(elmOtherInfo);
            elmOtherInfo.SetAttribute("VersionCode", VersionCode);
            // Convert.ToString writes the enum member's name here, while FormContent writes target
            // period types as integers; both are read back through BGEnum.ToPeriodType.
            elmOtherInfo.SetAttribute("PeriodType", Convert.ToString(PeriodType));
            elmOtherInfo.SetAttribute("PeriodStart", System.Convert.ToString(PeriodStart));
            elmOtherInfo.SetAttribute("PeriodEnd", System.Convert.ToString(PeriodEnd));
            elmOtherInfo.SetAttribute("ConditionExpression", System.Convert.ToString(ConditionExpression));
            elmOtherInfo.SetAttribute("ConditionExpressionShow", mConditionExpressionShow);
        }
        /// <summary>
        /// 读取
        /// </summary>
        /// <param name="formNode"></param>
        protected override void ReadOrtherXmlData(XmlNode formNode)
        {
            // FilterCondition and its five attributes must exist; a missing one gives a null and
            // throws. ConditionExpressionShow is read back when present; ConditionExpressionSql is
            // not read back and keeps its current value.
            XmlNode nodeOtherInfo = formNode.SelectSingleNode("FilterCondition");
            string versionCode = nodeOtherInfo.Attributes["VersionCode"].Value;
            BGEnum.PeriodType periodType = BGEnum.ToPeriodType(nodeOtherInfo.Attributes["PeriodType"].Value);
            int periodStart = System.Convert.ToInt32(nodeOtherInfo.Attributes["PeriodStart"].Value);
            int periodEnd = System.Convert.ToInt32(nodeOtherInfo.Attributes["PeriodEnd"].Value);
            string conditionExpression = nodeOtherInfo.Attributes["ConditionExpression"].Value;

            // All values were parsed into locals first, so if any attribute is missing or any
            // conversion throws, no property has been changed.
            VersionCode = versionCode;
            PeriodType = periodType;
            PeriodStart = periodStart;
            PeriodEnd = periodEnd;
            ConditionExpression = conditionExpression;
            XmlAttribute attrShow = nodeOtherInfo.Attributes["ConditionExpressionShow"];
            if (attrShow != null)
                ConditionExpressionShow = attrShow.Value;
        }
    }
}
