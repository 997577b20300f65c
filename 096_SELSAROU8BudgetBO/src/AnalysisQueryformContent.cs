/*
 * Holds the settings of an analysis query form and writes them into, and reads them back from, the
 * XML model file alongside the form definition. SetOtherXmlData adds a FilterCondition element
 * under the document root, embeds the variance-analysis XML inside it, and appends the target
 * columns under the existing Constitute element. ReadOrtherXmlData reads the same layout back into
 * the properties and rebuilds the target column collection. The two methods must agree on element
 * and attribute names, because each only understands what the other writes.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.BO
{
    public class AnalysisQueryformContent : FormContent
    {
        /// <summary>
        /// 版本代码: 查询范围
        /// </summary>
        private string mVersionCode;

        /// <summary>
        /// 指定显示期间类型:天、月、季度、年等 => PeriodType
        /// </summary>
        private BGEnum.PeriodType mPeriodType;

        /// <summary>
        /// 查询起始期间范围
        /// </summary>
        private int mPeriodStart;

        /// <summary>
        /// 查询截至期间范围
        /// </summary>
        private int mPeriodEnd;

        /// <summary>
        /// 条件表达式
        /// </summary>
        private string mConditionExpression;

        /// <summary>
        /// 条件显示表达式
        /// </summary>
        private string mConditionExpressionShow = "";

        /// <summary>
        /// Sql过滤串
        /// </summary>
        private string mConditionExpressionSql = "";

        /// <summary>
        /// 差异分析
        /// </summary>
        private string mVarianceAnalysis;

        /// <summary>
        /// 目标因子列集合
        /// </summary>
        private TargetColumnCollection targetColumns;

        /// <summary>
        /// Sets nothing, so ConditionExpressionShow and ConditionExpressionSql start as empty
        /// strings, the other strings as null, the periods as zero, and TargetColumns as null until
        /// it is assigned or read from XML.
        /// </summary>
        public AnalysisQueryformContent()
        {

        }

        /// <summary>
        /// 版本代码
        /// </summary>
        public string VersionCode
        {
            get { return mVersionCode; }
            set { mVersionCode = value; }
        }

        /// <summary>
        /// 指定显示期间类型
        /// </summary>
        public BGEnum.PeriodType PeriodType
        {
            get { return mPeriodType; }
            set { mPeriodType = value; }
        }

        /// <summary>
        /// 查询期间范围 起始期间
        /// </summary>
        public int PeriodStart
        {
            get { return mPeriodStart; }
            set { mPeriodStart = value; }
        }

        /// <summary>
        /// 查询期间范围 截至期间
        /// </summary>
        public int PeriodEnd
        {
            get { return mPeriodEnd; }
            set { mPeriodEnd = value; }
        }

        /// <summary>
        /// 条件表达式
        /// </summary>
        public string ConditionExpression
        {
            get { return mConditionExpression; }
            set { mConditionExpression = value; }
        }

        /// <summary>
        /// 条件显示表达式
        /// </summary>
        public string ConditionExpressionShow
        {
            get { return mConditionExpressionShow; }
            set { mConditionExpressionShow = value; }
        }

        /// <summary>
        /// 差异分析
        /// </summary>
        public string VarianceAnalysis
        {
            // Holds raw XML text rather than a parsed node. Saving needs a well-formed fragment
            // with a single root, and reloading only finds it if that root element is named
            // VarianceAnalysis.
            get { return mVarianceAnalysis; }
            set { mVarianceAnalysis = value; }
        }

        /// <summary>
        /// ConditionExpressionSql
        /// </summary>
        public string ConditionExpressionSql
        {
            get { return mConditionExpressionSql; }
            set { mConditionExpressionSql = value; }
        }

        /// <summary>
        /// 因子列集合
        /// </summary>
        public TargetColumnCollection TargetColumns
        {
            // Returns the stored collection itself, so callers that change it change what
            // SetOtherXmlData will write.
            get
            {
                return targetColumns;
            }

            set
            {
                targetColumns = value;
            }
        }
        /// <summary>
        /// 输出除Form之外的部分到模型数据文件
        /// </summary>
        /// <param name="doc"></param>
        protected override void SetOtherXmlData(XmlDocument doc)
        {
            // Every query setting is stored as an attribute of this one element, which sits
            // directly under the document root.
            XmlElement FilterCondition = doc.CreateElement("FilterCondition");
            doc.DocumentElement.AppendChild(FilterCondition);

            FilterCondition.SetAttribute("VersionCode", this.VersionCode);
            // Convert.ToString on an enum gives the member name, and ReadOrtherXmlData turns it
            // back with BGEnum.ToPeriodType.
            FilterCondition.SetAttribute("PeriodType", System.Convert.ToString(this.PeriodType));
            FilterCondition.SetAttribute("PeriodStart", System.Convert.ToString(this.PeriodStart));
            FilterCondition.SetAttribute("PeriodEnd", System.Convert.ToString(this.PeriodEnd));
            FilterCondition.SetAttribute("ConditionExpression", this.ConditionExpression);
            FilterCondition.SetAttribute("ConditionExpressionShow", this.ConditionExpressionShow);
            FilterCondition.SetAttribute("ConditionExpressionSql", this.ConditionExpressionSql);

            #region VarianceAnalysis
            #region 取出分析元素，加入到xml
            // The stored text is parsed into its own document first, and ImportNode with deep copy
            // brings the whole subtree into doc. A node owned by another XmlDocument cannot be
            // appended directly.
            XmlDocument addVarianceAnalysisDoc = new XmlDocument();
            addVarianceAnalysisDoc.LoadXml(mVarianceAnalysis);
            XmlNode newNode = doc.ImportNode(addVarianceAnalysisDoc.DocumentElement, true);
            FilterCondition.AppendChild(newNode);
            #endregion
            #endregion
            #region  TargetColumns
            // Requires the root to already hold a Constitute element; the target columns are
            // written under it, not under FilterCondition.
            XmlNode FormConstitute = doc.DocumentElement.SelectSingleNode("Constitute");
            XmlElement TargetColumnElement = doc.CreateElement("TargetColumn");
            FormConstitute.AppendChild(TargetColumnElement);
            XmlElement TargetColumnDetail;
            // Each column becomes one TargetColumnDetail element carrying only Code and Name, in
            // enumeration order. An empty collection still leaves an empty TargetColumn element.
            foreach (TargetColumn rTargetColumn in targetColumns)
            {
                TargetColumnDetail = doc.CreateElement("TargetColumnDetail");
                TargetColumnElement.AppendChild(TargetColumnDetail);
                TargetColumnDetail.SetAttribute("Code", rTargetColumn.Code);
                TargetColumnDetail.SetAttribute("Name", rTargetColumn.Name);
            }
            #endregion
        }
        /// <summary>
        /// 从模型数据文件读取模型内容(表单定义除外）
        /// </summary>
        /// <param name="formNode"></param>
        protected override void ReadOrtherXmlData(XmlNode formNode)
        {
            // VersionCode, PeriodType, PeriodStart, PeriodEnd and a VarianceAnalysis child are
            // required here. A missing one fails at the Value or OuterXml access, and non-numeric
            // period text makes Convert.ToInt32 throw FormatException.
            XmlNode FilterCondition = formNode.SelectSingleNode("FilterCondition");
            string vCode = FilterCondition.Attributes["VersionCode"].Value;
            BGEnum.PeriodType pType = BGEnum.ToPeriodType(FilterCondition.Attributes["PeriodType"].Value);
            int pStart = System.Convert.ToInt32(FilterCondition.Attributes["PeriodStart"].Value);
            int pEnd = System.Convert.ToInt32(FilterCondition.Attributes["PeriodEnd"].Value);
            // OuterXml keeps the VarianceAnalysis element itself, not just its content. This gives
            // back the same single-rooted fragment that SetOtherXmlData parses and imports, so the
            // round trip is stable.
            string privarianceAnalysis = FilterCondition.SelectSingleNode("VarianceAnalysis").OuterXml;

            this.VersionCode = vCode;
            this.PeriodType = pType;
            this.PeriodStart = pStart;
            this.PeriodEnd = pEnd;
            this.VarianceAnalysis = privarianceAnalysis;
            // These three attributes are optional. When one is absent, the property keeps its
            // current value, which on a new instance is null for ConditionExpression and an empty
            // string for the other two.
            if (FilterCondition.Attributes["ConditionExpression"] != null)
                this.ConditionExpression = FilterCondition.Attributes["ConditionExpression"].Value;
            if (FilterCondition.Attributes["ConditionExpressionShow"] != null)
                this.ConditionExpressionShow = FilterCondition.Attributes["ConditionExpressionShow"].Value;
            if (FilterCondition.Attributes["ConditionExpressionSql"] != null)
                this.ConditionExpressionSql = FilterCondition.Attributes["ConditionExpressionSql"].Value;

            #region  TargetColumns
            XmlNode FormConstitute = formNode.SelectSingleNode("Constitute");
            // A fresh collection replaces any earlier one, so reading into the same object twice
            // does not duplicate columns.
            targetColumns = new TargetColumnCollection();
            // The path gathers details from every TargetColumn child of Constitute. For example,
            // two TargetColumn elements with one detail each yield two columns, in document order.
            XmlNodeList FormTargetColumnDetails = FormConstitute.SelectNodes("TargetColumn/TargetColumnDetail");
            foreach (XmlNode FormTargetColumnDetail in FormTargetColumnDetails)
            {
                string tempcode = FormTargetColumnDetail.Attributes["Code"].Value;
                string tempname = FormTargetColumnDetail.Attributes["Name"].Value;
                TargetColumn TargetColumn = new TargetColumn(tempcode, tempname);
                targetColumns.Add(TargetColumn);
            }
            #endregion
        }
    }

}
