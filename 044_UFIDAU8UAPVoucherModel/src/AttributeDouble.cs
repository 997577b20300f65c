/*
 * Numeric attribute holding a default double, a digit count, a display format, text min/max
 * bounds, a zero flag, an input length limit and a sum flag, all edited through a property grid.
 * Setters check their input; on bad input they show a message box and keep the old value. Min and
 * max check each other, so the order of setting matters: with a max already set, a larger min is
 * refused. ToXmlString lets the base class fill the element first, then adds these settings as XML
 * attributes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using UFIDA.U8.UAP.Attributes;
using UFIDA.U8.UAP.Common;


namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 双精度小数实体属性类
    /// </summary>
    public class AttributeDouble : EntityAttributeBase
    {
        /// <summary>
        /// Written twice by ToXmlString, as "defaultvalue" and as "vvaluedefault".
        /// </summary>
        double _defaultValue;
        string _dataFormat;
        /// <summary>
        /// Bounds are kept as the text entered and parsed only when compared; an empty string means
        /// no bound.
        /// </summary>
        protected string _minValue;
        protected string _maxValue;
        /// <summary>
        /// Two digits unless changed; serialized as "numpoint".
        /// </summary>
        private int _numDigit = 2;
        private bool _allowZero = true;
        /// <summary>
        /// Starts at 15, the largest value the Maxlength setter accepts.
        /// </summary>
        private int _maxlength = 15;
        public string[] format = new string[] { "###.00", "#,###.00" };
        public string[] View = new string[] { "###.00", "#,###.00" };
        /// <summary>
        /// Serialized twice, as "issum" and as "needsum".
        /// </summary>
        bool _isSum = false;

        public AttributeDouble()
            : base()
        {
            // Overrides the base default of MiddleLeft, so numbers are right-aligned and
            // "textalign" is written as MiddleRight.
            this._textAlign = ContentAlignment.MiddleRight;
        }
        [Description("实体属性的默认值。")]
        [ReadOnly(false)]
        [Category("格式")]
        [DisplayText("默认值")]
        public virtual double DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }
        [DisplayText("小数位数")]
        [Category("格式")]
        [Description("小数类型实体属性的小数位数。")]
        public int NumDigit
        {
            get { return _numDigit; }
            set
            {
                // A negative digit count shows a warning and is rejected; the old value is
                // kept.
                if (value < 0)
                {
                    MsgBox.ShowInfomation("无效的数据，请输入大于0的数值。");
                    return;
                }
                _numDigit = value;
            }
        }
        [TypeConverter(typeof(NumberFormatterConverter))]
        [DisplayText("数据格式")]
        [Description("小数类型实体属性的显示格式。")]
        [Category("格式")]
        public string DataFormat
        {
            get { return _dataFormat; }
            set { _dataFormat = value; }
        }
        [DisplayText("最小值")]
        [Category("格式")]
        [Description("小数类型的实体可接受的最小数值。")]
        public virtual string MinValue
        {
            get { return _minValue; }
            set
            {
                // Null or blank input clears the bound to an empty string instead of null, so
                // ToXmlString writes an empty "minvalue".
                if (value == null || value.Trim() == "")
                {
                    this._minValue = "";
                    return;
                }
                double i;
                // double.TryParse uses the current culture, so "1,5" may parse differently on
                // different machines; text that does not parse is refused.
                if (!double.TryParse(value, out i))
                {
                    MsgBox.ShowInfomation("无效数据，不支持的数据格式。");
                    return;
                }
                // The check runs only when a max is set. With max "100", min "150" is refused,
                // while "100" or "50" is accepted because the test is a strict greater-than.
                if (this._maxValue != null && this._maxValue.Trim() != "")
                {
                    if (i > double.Parse(this._maxValue))
                    {
                        MsgBox.ShowInfomation("无效数据，最小值不能大于最大值。");
                        return;
                    }
                }
                _minValue = value;
            }
        }
        [DisplayText("最大值")]
        [Category("格式")]
        [Description("小数类型的实体可接受的最大数值。")]
        public virtual string MaxValue
        {
            get { return _maxValue; }
            set
            {
                if (value == null || value.Trim() == "")
                {
                    this._maxValue = "";
                    return;
                }
                // Same parse and blank rules as MinValue; with min "10", a max of "5" is refused
                // and "10" is accepted.
                double i;
                if (!double.TryParse(value, out i))
                {
                    MsgBox.ShowInfomation("无效数据，不支持的数据格式。");
                    return;
                }
                if (this._minValue != null && this._minValue.Trim() != "")
                {
                    if (i < double.Parse(this._minValue))
                    {
                        MsgBox.ShowInfomation("无效数据，最大值不能小于最小值。");
                        return;
                    }
                }
                _maxValue = value;
            }
        }
        [DisplayText("可否为零")]
        [Category("格式")]
        [Description("整数类型的实体属性的值是否可以设置为0。")]
        [TypeConverter(typeof(BoolTypeConverter))]
        public bool AllowZero
        {
            get { return _allowZero; }
            set { _allowZero = value; }
        }

        [DisplayText("录入长度")]
        [Description("设置数据可录入的最多字符个数。")]
        [Category("格式")]
        public int Maxlength
        {
            get
            {
                return _maxlength;
            }
            set
            {
                // Accepts 1 through 15 only; for example 0 or 16 shows a message and leaves the
                // old length.
                if (value < 1 || value > 15)
                {
                    MsgBox.ShowInfomation("无效数据，超出了系统可接受的数据长度限制。");
                    return;
                }
                _maxlength = value;
            }
        }

        [TypeConverter(typeof(BoolTypeConverter))]
        [Category("高级")]
        [DisplayText("是否合计")]
        [Description("设置数值类型的实体属性是否需要进行合计。")]
        public bool IsSum
        {
            get { return _isSum; }
            set { _isSum = value; }
        }

        public override void ToXmlString(System.Xml.XmlElement itemElement)
        {
            // The base call writes the shared attributes, inner text and script children first;
            // these extra attributes are added to the same element afterwards.
            base.ToXmlString(itemElement);
            itemElement.SetAttribute("defaultvalue", this._defaultValue.ToString());
            itemElement.SetAttribute("vvaluedefault", this._defaultValue.ToString());
            itemElement.SetAttribute("numpoint", this._numDigit.ToString());
            itemElement.SetAttribute("formatdata", this._dataFormat);
            // The properties are read here, so a blank bound comes out as an empty string.
            itemElement.SetAttribute("minvalue", MinValue);
            itemElement.SetAttribute("maxvalue", MaxValue);
            itemElement.SetAttribute("issum", IsSum ? "1" : "0");
            itemElement.SetAttribute("needsum", this._isSum == true ? "1" : "0");
            itemElement.SetAttribute("maxlength", this._maxlength.ToString());
            itemElement.SetAttribute("bzeroallowable", this._allowZero == true ? "1" : "0");
        }
    }
}
