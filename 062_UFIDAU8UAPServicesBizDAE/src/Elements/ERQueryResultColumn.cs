/*
 * Describes one output column of a query whose value comes either from a property of a data
 * source, named by alias and property name, or from a calculation formula. SourceType selects the
 * source. All constructors chain into the eight-argument one. Serialize writes a Column element
 * with type, data type, name, format and description attributes and a Content child. The Content
 * child holds the combined alias and property name, or the encoded formula. Deserialize runs the
 * base reading first, then reads format and type, then interprets the first Content element
 * according to the resulting SourceType.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;


//Version:2006.07.17.01
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
    /// <summary>
    /// 查询结果列。输出值来自数据源的属性或计算公式。
    /// Date:2005-6-25
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.ERQueryResultColumn")]
    [System.Runtime.InteropServices.Guid("2D515328-065E-4da7-9F84-6C9FE027CCD8")]
    public class ERQueryResultColumn : QueryResultColumn
    {
        #region Fields
        /// <summary>
        /// Decides which of CalcFormula or the alias and property pair Serialize writes into
        /// Content; the other is not written.
        /// </summary>
        private ERColumnSourceTypeEnum _sourceType;
        private string _calcFormula;
        /// <summary>
        /// Passed by ref, together with _propertyName, to AssembliedNameUtil.ParseName when Content
        /// is read.
        /// </summary>
        private string _dataSourceAlias;
        private string _propertyName;
        private string _format;
        #endregion

        #region Properties
        /// <summary>
        /// 数据格式。
        /// </summary>
        public string Format
        {
            get { return _format; }
            set { _format = value; }
        }

        /// <summary>
        /// 数据来源类型。
        /// </summary>
        public ERColumnSourceTypeEnum SourceType
        {
            get { return _sourceType; }
            set { _sourceType = value; }
        }

        /// <summary>
        /// 计算公式名称。
        /// </summary>
        public string CalcFormula
        {
            get { return _calcFormula; }
            set { _calcFormula = value; }
        }

        /// <summary>
        /// 数据源的别名。
        /// </summary>
        public string DataSourceAlias
        {
            get { return _dataSourceAlias; }
            set { _dataSourceAlias = value; }
        }

        /// <summary>
        /// 属性名称。
        /// </summary>
        public string PropertyName
        {
            get { return _propertyName; }
            set { _propertyName = value; }
        }
        #endregion
        #region 构造函数

        /// <summary>
        /// 构造函数。
        /// </summary>
        public ERQueryResultColumn()
            : this("", "", "", "", "", DataTypeEnum.Object, "", ERColumnSourceTypeEnum.Property)
        {
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="name">输出结果的名称。</param>
        /// <param name="calcFormula">计算公式名称。</param>
        /// <param name="format">数据格式。</param>
        /// <param name="dataType">数据类型。</param>
        /// <param name="description">输出结果的说明。</param>
        public ERQueryResultColumn(string name, string calcFormula, string format, DataTypeEnum dataType, string description)
            : this(name, "", "", format, calcFormula, dataType, description, ERColumnSourceTypeEnum.CalculateFormula)
        {
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="name">输出结果的名称。</param>
        /// <param name="dataSourceAlias">数据源的别名</param>
        /// <param name="propertyName">属性的名称。</param>
        /// <param name="format">数据格式。</param>
        /// <param name="dataType">数据类型。</param>
        /// <param name="description">输出结果的说明。</param>
        public ERQueryResultColumn(string name, string dataSourceAlias, string propertyName, string format, DataTypeEnum dataType, string description)
            : this(name, dataSourceAlias, propertyName, format, "", dataType, description, ERColumnSourceTypeEnum.Property)
        {
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="name">输出结果的名称。</param>
        /// <param name="dataSourceAlias">数据源的别名</param>
        /// <param name="propertyName">属性的名称。</param>
        /// <param name="calcFormula">计算公式名称。</param>
        /// <param name="format">数据格式。</param>
        /// <param name="dataType">数据类型。</param>
        /// <param name="description">输出结果的说明。</param>
        public ERQueryResultColumn(string name, string dataSourceAlias, string propertyName, string format, string calcFormula,
            DataTypeEnum dataType, string description, ERColumnSourceTypeEnum sourceType)
            : base(name, dataType, description)
        {
            // The formula overload arrives here with empty alias and property and the
            // CalculateFormula source type. The property overload arrives with an empty formula
            // and the Property source type.
            this.SourceType = sourceType;
            this.DataSourceAlias = dataSourceAlias;
            this.PropertyName = propertyName;
            this.Format = format;
            this.CalcFormula = calcFormula;
        }
        #endregion

        #region 操作
        /// <summary>
        /// 反序列化。
        /// <param name="xml">要进行反序列化的 XML。</param>
        /// </summary>
        public override void Deserialize(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // The root element of the loaded text must be the Column element itself.
            this.Deserialize(doc.DocumentElement);
        }

        /// <summary>
        /// 反序列化。
        /// <param name="node">要进行反序列化的 XML 节点。</param>
        /// </summary>
        public override void Deserialize(XmlNode node)
        {
            // Base attributes are read first, then this class's own attributes.
            base.Deserialize(node);
            if (node.Attributes["format"] != null)
            {
                this.Format = node.Attributes["format"].Value;
            }
            if (node.Attributes["type"] != null)
            {
                // The type is parsed case-insensitively, and an unknown name throws
                // ArgumentException. This must happen before Content is read, because Content's
                // meaning depends on it. When the attribute is absent, the current SourceType is
                // used.
                this.SourceType = (ERColumnSourceTypeEnum)Enum.Parse(typeof(ERColumnSourceTypeEnum), node.Attributes["type"].Value, true);
            }
            foreach (XmlNode child in node.ChildNodes)
            {
                // Text, whitespace and comment nodes are skipped.
                if (child is XmlElement)
                {
                    if (child.Name == "Content")
                    {
                        if (this.SourceType == ERColumnSourceTypeEnum.CalculateFormula)
                        {
                            this.CalcFormula = child.InnerText;
                        }
                        else
                        {
                            // The alias and property name are split out of one combined string and
                            // written straight into the fields.
                            AssembliedNameUtil.ParseName(child.InnerText, ref _dataSourceAlias, ref _propertyName);
                        }
                        // Only the first Content element is read.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 序列化。
        /// </summary>
        /// <returns>序列化得到XML。</returns>
        public override string Serialize()
        {
            string xml =
@"<Column type=""{0}"" dataType=""{1}"" name=""{2}"" format=""{3}"" description=""{4}"" descriptionCN=""{5}"" descriptionTW=""{6}"" descriptionUS=""{7}""><Content>{8}</Content></Column>
";
            // SourceType is printed by enum name, which the case-insensitive Enum.Parse in
            // Deserialize reads back. Description fields and the format pass through
            // XmlEncodingUtil.Encode. Content receives the combined alias and property name for a
            // Property source and the encoded formula for any other source.
            xml = string.Format(xml,
                this.SourceType, this.DataType, this.Name,
                XmlEncodingUtil.Encode(this.Format), XmlEncodingUtil.Encode(this.Description),
                XmlEncodingUtil.Encode(this.DescriptionCN), XmlEncodingUtil.Encode(this.DescriptionTW), XmlEncodingUtil.Encode(this.DescriptionUS),
                this.SourceType == ERColumnSourceTypeEnum.Property ?
                AssembliedNameUtil.AssemblyName(this.DataSourceAlias, this.PropertyName) : XmlEncodingUtil.Encode(this.CalcFormula));
            return xml;
        }
        #endregion
    }
}
