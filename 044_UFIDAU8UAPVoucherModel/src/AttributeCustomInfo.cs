/*
 * Carries the per-column UI customization for one entity attribute and turns it into a custominfo
 * XML element: display texts, format, length, decimal digits, a typed default value, and the zero,
 * required-input and sum flags. The constructor uses the attribute's type to pick which items a
 * property grid shows. It then sets UseCustomData to false, which makes the customizable items
 * read-only until customization is turned on. Each setter first raises a cancellable Before event
 * carrying the old and new values, then an After event, so outside code can veto or react to
 * edits. ToXml reads the stored fields plus the default value chosen by type.
 */
using UFIDA.U8.UAP.Attributes;
using System;
using System.Xml;
using System.ComponentModel;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 单据实体扩展属性自定义信息类。用于在UI展示时，对实体属性进行用户定制，使界面显示更符号用户习惯。
    /// </summary>
    public class AttributeCustomInfo : TextCustomTypeDescriptor
    {
        /// <summary>
        /// Needs a non-null attribute, because its Type is read right away. The reference is stored
        /// first because ToString, ToXml and the DefaultValue getter all read it later. EndInit is
        /// called before the PropertyCommands lookups below, which are keyed by this class's
        /// property names.
        /// </summary>
        public AttributeCustomInfo(EntityAttributeBase attBase)
        {
            this._attributeBase = attBase;
            this.EndInit();
            // Shows exactly one of the five typed DefaultValue items, the one that matches the
            // attribute's type, and hides the other four. For example, a Price attribute shows
            // DefaultValueDub, Digit, Zero and Sum, and hides DefaultValueDtm, DefaultValueStr,
            // DefaultValueBol, DefaultValueInt and Length. Format and Input are not set here, so
            // this switch leaves them as they are for every type.
            switch (attBase.Type)
            {
                // Date-like types, including the audit, make and modify dates, take a DateTime
                // default and get no length, digits, zero or sum options.
                case EntityAttributeType.DateTime:
                case EntityAttributeType.LongDateTime:
                case EntityAttributeType.AuditDate:
                case EntityAttributeType.MakeDate:
                case EntityAttributeType.ModifyDate:
                    this.PropertyCommands["DefaultValueDtm"].Visible = true;
                    this.PropertyCommands["DefaultValueStr"].Visible = false;
                    this.PropertyCommands["DefaultValueBol"].Visible = false;
                    this.PropertyCommands["DefaultValueInt"].Visible = false;
                    this.PropertyCommands["DefaultValueDub"].Visible = false;
                    this.PropertyCommands["Length"].Visible = false;
                    this.PropertyCommands["Digit"].Visible = false;
                    this.PropertyCommands["Zero"].Visible = false;
                    this.PropertyCommands["Sum"].Visible = false;
                    break;
                // Text-like types (card number and name, maker, auditor) use the string default.
                // Apart from the fallback, this is the only group that exposes Length.
                case EntityAttributeType.CardNumber:
                case EntityAttributeType.CardName:
                case EntityAttributeType.String:
                case EntityAttributeType.Maker:
                case EntityAttributeType.Auditor:
                    this.PropertyCommands["DefaultValueDtm"].Visible = false;
                    this.PropertyCommands["DefaultValueStr"].Visible = true;
                    this.PropertyCommands["DefaultValueBol"].Visible = false;
                    this.PropertyCommands["DefaultValueInt"].Visible = false;
                    this.PropertyCommands["DefaultValueDub"].Visible = false;
                    this.PropertyCommands["Length"].Visible = true;
                    this.PropertyCommands["Digit"].Visible = false;
                    this.PropertyCommands["Zero"].Visible = false;
                    this.PropertyCommands["Sum"].Visible = false;
                    break;
                // A Chose attribute gets only the boolean default; every size and numeric option
                // is hidden.
                case EntityAttributeType.Chose:
                    this.PropertyCommands["DefaultValueDtm"].Visible = false;
                    this.PropertyCommands["DefaultValueStr"].Visible = false;
                    this.PropertyCommands["DefaultValueBol"].Visible = true;
                    this.PropertyCommands["DefaultValueInt"].Visible = false;
                    this.PropertyCommands["DefaultValueDub"].Visible = false;
                    this.PropertyCommands["Length"].Visible = false;
                    this.PropertyCommands["Digit"].Visible = false;
                    this.PropertyCommands["Zero"].Visible = false;
                    this.PropertyCommands["Sum"].Visible = false;
                    break;
                // Integer types still show Digit and Zero, but they hide Length and Sum the same
                // as the other types do. Sum is shown only in the decimal branch of this switch.
                case EntityAttributeType.Int:
                case EntityAttributeType.PositiveInt:
                    this.PropertyCommands["DefaultValueDtm"].Visible = false;
                    this.PropertyCommands["DefaultValueStr"].Visible = false;
                    this.PropertyCommands["DefaultValueBol"].Visible = false;
                    this.PropertyCommands["DefaultValueInt"].Visible = true;
                    this.PropertyCommands["DefaultValueDub"].Visible = false;
                    this.PropertyCommands["Length"].Visible = false;
                    this.PropertyCommands["Digit"].Visible = true;
                    this.PropertyCommands["Zero"].Visible = true;
                    this.PropertyCommands["Sum"].Visible = false;
                    break;
                // Count, price and money are handled as doubles here, so their default lives in
                // _defaultValueDub and digits, zero and sum are all offered.
                case EntityAttributeType.Double:
                case EntityAttributeType.PositiveDouble:
                case EntityAttributeType.Count:
                case EntityAttributeType.Price:
                case EntityAttributeType.Money:
                    this.PropertyCommands["DefaultValueDtm"].Visible = false;
                    this.PropertyCommands["DefaultValueStr"].Visible = false;
                    this.PropertyCommands["DefaultValueBol"].Visible = false;
                    this.PropertyCommands["DefaultValueInt"].Visible = false;
                    this.PropertyCommands["DefaultValueDub"].Visible = true;
                    this.PropertyCommands["Length"].Visible = false;
                    this.PropertyCommands["Digit"].Visible = true;
                    this.PropertyCommands["Zero"].Visible = true;
                    this.PropertyCommands["Sum"].Visible = true;
                    break;
                // Any type not named above is handled like a string: the string default and Length
                // are shown.
                default:
                    this.PropertyCommands["DefaultValueDtm"].Visible = false;
                    this.PropertyCommands["DefaultValueStr"].Visible = true;
                    this.PropertyCommands["DefaultValueBol"].Visible = false;
                    this.PropertyCommands["DefaultValueInt"].Visible = false;
                    this.PropertyCommands["DefaultValueDub"].Visible = false;
                    this.PropertyCommands["Length"].Visible = true;
                    this.PropertyCommands["Digit"].Visible = false;
                    this.PropertyCommands["Zero"].Visible = false;
                    this.PropertyCommands["Sum"].Visible = false;
                    break;
            }
            // Goes through the full UseCustomData setter rather than assigning the field. No
            // handlers can be attached while the constructor runs, so the Before event is skipped
            // and nothing can cancel. The setter's ReadOnly pass then locks the customizable
            // items; a plain field assignment would skip that pass.
            this.UseCustomData = false;
        }

        #region 私有变量

        /// <summary>
        /// The described entity attribute. Its Type drives the constructor's visibility switch and
        /// the DefaultValue getter, and its ID, FieldName and Name feed ToXml and ToString.
        /// </summary>
        private EntityAttributeBase _attributeBase;
        private string _name;
        private bool _useCustomData;
        private string _texts;
        private string _type;
        private string _format;
        private int _length;
        private int _digit;
        /// <summary>
        /// There is one backing field per value kind. Only the one matching _attributeBase.Type is
        /// returned by DefaultValue and written by ToXml; the others keep whatever was last set.
        /// </summary>
        private string _defaultValueStr;
        private bool _defaultValueBol;
        private int _defaultValueInt;
        private double _defaultValueDub;
        private DateTime _defaultValueDtm;
        private bool _zero;
        private bool _input;
        private bool _sum;

        #endregion
        #region 实体属性

        /// <summary>
        /// Replacing the attribute here does not rerun the constructor's visibility switch. The
        /// shown items stay chosen by the original type, while DefaultValue, ToXml and ToString
        /// follow the new one.
        /// </summary>
        [Browsable(false)]
        public EntityAttributeBase AttributeBase
        {
            get { return _attributeBase; }
            set { _attributeBase = value; }
        }

        /// <summary>
        /// This value is not taken from the attribute anywhere in this class; ToString uses
        /// _attributeBase.Name instead.
        /// </summary>
        [Description("该数据列关联的实体属性名称。")]
        [Category("实体属性信息")]
        [DisplayText("实体属性名")]
        [ReadOnly(true)]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [TypeConverter(typeof(BoolTypeConverter))]
        [Category("定制")]
        [DisplayText("启用定制")]
        [Description("是否将该字段的定制信息应用到布局视图中。")]
        public bool UseCustomData
        {
            get { return _useCustomData; }
            // Follows the pattern every setter here uses. A Before handler gets the old and new
            // values boxed in ValueChangeEventArgs, and setting Cancel returns before the field
            // changes and before the After event fires. After events send EventArgs.Empty, so
            // handlers read the new value from the sender.
            set
            {
                if (this.BeforeUseCustomDataCange != null)
                {
                    ValueChangeEventArgs e = new ValueChangeEventArgs();
                    e.OldValue = _useCustomData;
                    e.NewValue = value;
                    this.BeforeUseCustomDataCange(this, e);
                    if (e.Cancel)
                        return;
                }
                _useCustomData = value;
                // EndInit runs again before the flags below are set. The flags track the new
                // value: true unlocks Format, Length, Digit, the five typed defaults, Zero, Input
                // and Sum, and false locks them. Texts is not in this list.
                this.EndInit();
                this.PropertyCommands["Format"].ReadOnly = !value;
                this.PropertyCommands["Length"].ReadOnly = !value;
                this.PropertyCommands["Digit"].ReadOnly = !value;
                this.PropertyCommands["DefaultValueStr"].ReadOnly = !value;
                this.PropertyCommands["DefaultValueBol"].ReadOnly = !value;
                this.PropertyCommands["DefaultValueInt"].ReadOnly = !value;
                this.PropertyCommands["DefaultValueDub"].ReadOnly = !value;
                this.PropertyCommands["DefaultValueDtm"].ReadOnly = !value;
                this.PropertyCommands["Zero"].ReadOnly = !value;
                this.PropertyCommands["Input"].ReadOnly = !value;
                this.PropertyCommands["Sum"].ReadOnly = !value;

                // Raised only after the ReadOnly flags are updated, so a handler already sees the
                // new editable state.
                if (this.AfterUseCustomDataChange != null)
                    this.AfterUseCustomDataChange(this, EventArgs.Empty);
            }
        }

        [Category("定制")]
        [ReadOnly(true)]
        [DisplayText("显示文本")]
        [Description("设置数据列在运行时显示的列标题。")]
        [Editor(typeof(TextsUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Texts
        {
            get { return _texts; }
            set
            {
                if (this.BeforeTextsChange != null)
                {
                    ValueChangeEventArgs e = new ValueChangeEventArgs();
                    e.OldValue = _texts;
                    e.NewValue = value;
                    this.BeforeTextsChange(this, e);
                    if (e.Cancel)
                        return;
                }
                _texts = value;
                if (this.AfterTextsChange != null)
                    this.AfterTextsChange(this, EventArgs.Empty);
            }
        }

        [ReadOnly(true)]
        [Category("实体属性信息")]
        [DisplayText("类型")]
        [Description("该数据列关联的实体属性的类型。")]
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        [DisplayText("格式")]
        [Description("设置数据列在运行时的显示格式。")]
        [Category("定制")]
        public string Format
        {
            get { return _format; }
            set
            {
                if (this.BeforeFormatChange != null)
                {
                    ValueChangeEventArgs e = new ValueChangeEventArgs();
                    e.OldValue = _format;
                    e.NewValue = value;
                    this.BeforeFormatChange(this, e);
                    if (e.Cancel)
                        return;
                }
                _format = value;
                if (this.AfterFormatChange != null)
                    this.AfterFormatChange(this, EventArgs.Empty);
            }
        }

        [Description("设置数据列在运行时录入和显示数据的最大长度，该长度不能大于关联实体属性的最大长度。")]
        [Category("定制")]
        [DisplayText("最大长度")]
        public int Length
        {
            get { return _length; }
            // No range is checked here. The limit against the linked attribute's length can only
            // be applied by a BeforeLengthChange handler that sets Cancel. ToXml writes the plain
            // number, e.g. 20 becomes "20".
            set
            {
                if (this.BeforeLengthChange != null)
                {
                    ValueChangeEventArgs e = new ValueChangeEventArgs();
                    e.OldValue = _length;
                    e.NewValue = value;
                    this.BeforeLengthChange(this, e);
                    if (e.Cancel)
                        return;
                }
                _length = value;
                if (this.AfterLengthChange != null)
                    this.AfterLengthChange(this, EventArgs.Empty);
            }
        }

        [Description("设置数据列在运行时可录入和显示的小数位数，数值不能大于关联实体属性的小数位数。")]
        [DisplayText("小数位数")]
        [Category("定制")]
        public int Digit
        {
            get { return _digit; }
            // Like Length, this setter accepts any int, negative ones included. Keeping it within
            // the attribute's decimal places is left to BeforeDigitChange handlers.
            set
            {
                if (this.BeforeDigitChange != null)
                {
                    ValueChangeEventArgs e = new ValueChangeEventArgs();
                    e.OldValue = _digit;
                    e.NewValue = value;
                    this.BeforeDigitChange(this, e);
                    if (e.Cancel)
                        return;
                }
                _digit = value;
                if (this.AfterDigitChange != null)
                    this.AfterDigitChange(this, EventArgs.Empty);
            }
        }

        [Browsable(false)]
        [DisplayText("默认值")]
        [Description("设置数据列的默认值。")]
        [Category("定制")]
        public object DefaultValue
        {
            // Picks a backing field by the attribute's current type, using the same groups as the
            // constructor, and boxes it. For example, a Money attribute with DefaultValueDub 12.5
            // returns a boxed double 12.5, and a type outside every group returns an empty string.
            // Browsable(false) keeps it off the grid, so users edit the typed properties, and
            // ToXml reads this getter. A null _attributeBase throws here.
            get
            {
                switch (_attributeBase.Type)
                {
                    case EntityAttributeType.DateTime:
                    case EntityAttributeType.LongDateTime:
                    case EntityAttributeType.AuditDate:
                    case EntityAttributeType.MakeDate:
                    case EntityAttributeType.ModifyDate:
                        return _defaultValueDtm;
                    case EntityAttributeType.CardNumber:
                    case EntityAttributeType.CardName:
                    case EntityAttributeType.String:
                    case EntityAttributeType.Maker:
                    case EntityAttributeType.Auditor:
                        return _defaultValueStr;
                    case EntityAttributeType.Chose:
                        return _defaultValueBol;
                    case EntityAttributeType.Int:
                    case EntityAttributeType.PositiveInt:
                        return _defaultValueInt;
                    case EntityAttributeType.Double:
                    case EntityAttributeType.PositiveDouble:
                    case EntityAttributeType.Count:
                    case EntityAttributeType.Price:
                    case EntityAttributeType.Money:
                        return _defaultValueDub;
                    default:
                        return "";
                }
            }
        }

        [Description("设置数据列的默认值。")]
        [DisplayText("默认值")]
        [Category("定制")]
        public string DefaultValueStr
        {
            get { return _defaultValueStr; }
            // All five typed default properties raise the same BeforeDefaultValueChange and
            // AfterDefaultValueChange events. A handler has to tell them apart by the runtime type
            // of OldValue and NewValue; for a string that was never set, OldValue is null.
            set
            {
                if (this.BeforeDefaultValueChange != null)
                {
                    ValueChangeEventArgs e = new ValueChangeEventArgs();
                    e.OldValue = _defaultValueStr;
                    e.NewValue = value;
                    this.BeforeDefaultValueChange(this, e);
                    if (e.Cancel)
                        return;
                }
                _defaultValueStr = value;
                if (this.AfterDefaultValueChange != null)
                    this.AfterDefaultValueChange(this, EventArgs.Empty);
            }
        }

        [DisplayText("默认值")]
        [Description("设置数据列的默认值。")]
        [TypeConverter(typeof(BoolTypeConverter))]
        [Category("定制")]
        public bool DefaultValueBol
        {
            get { return _defaultValueBol; }
            set
            {
                if (this.BeforeDefaultValueChange != null)
                {
                    ValueChangeEventArgs e = new ValueChangeEventArgs();
                    e.OldValue = _defaultValueBol;
                    e.NewValue = value;
                    this.BeforeDefaultValueChange(this, e);
                    if (e.Cancel)
                        return;
                }
                _defaultValueBol = value;
                if (this.AfterDefaultValueChange != null)
                    this.AfterDefaultValueChange(this, EventArgs.Empty);
            }
        }

        [Description("设置数据列的默认值。")]
        [Category("定制")]
        [DisplayText("默认值")]
        public int DefaultValueInt
        {
            get { return _defaultValueInt; }
            set
            {
                if (this.BeforeDefaultValueChange != null)
                {
                    ValueChangeEventArgs e = new ValueChangeEventArgs();
                    e.OldValue = _defaultValueInt;
                    e.NewValue = value;
                    this.BeforeDefaultValueChange(this, e);
                    if (e.Cancel)
                        return;
                }
                _defaultValueInt = value;
                if (this.AfterDefaultValueChange != null)
                    this.AfterDefaultValueChange(this, EventArgs.Empty);
            }
        }

        [Description("设置数据列的默认值。")]
        [Category("定制")]
        [DisplayText("默认值")]
        public double DefaultValueDub
        {
            get { return _defaultValueDub; }
            set
            {
                if (this.BeforeDefaultValueChange != null)
                {
                    ValueChangeEventArgs e = new ValueChangeEventArgs();
                    e.OldValue = _defaultValueDub;
                    e.NewValue = value;
                    this.BeforeDefaultValueChange(this, e);
                    if (e.Cancel)
                        return;
                }
                _defaultValueDub = value;
                if (this.AfterDefaultValueChange != null)
                    this.AfterDefaultValueChange(this, EventArgs.Empty);
            }
        }

        [Category("定制")]
        [DisplayText("默认值")]
        [Description("设置数据列的默认值。")]
        [TypeConverter(typeof(DateTimeShowConverter))]
        public DateTime DefaultValueDtm
        {
            // Until set, this holds default(DateTime), the minimum date. That is what DefaultValue
            // returns and ToXml writes for date types.
            get { return _defaultValueDtm; }
            set
            {
                if (this.BeforeDefaultValueChange != null)
                {
                    ValueChangeEventArgs e = new ValueChangeEventArgs();
                    e.OldValue = _defaultValueDtm;
                    e.NewValue = value;
                    this.BeforeDefaultValueChange(this, e);
                    if (e.Cancel)
                        return;
                }
                _defaultValueDtm = value;
                if (this.AfterDefaultValueChange != null)
                    this.AfterDefaultValueChange(this, EventArgs.Empty);
            }
        }

        [TypeConverter(typeof(BoolTypeConverter))]
        [Category("定制")]
        [DisplayText("允许为0")]
        [Description("设置数据列的数据是否允许为0。")]
        public bool Zero
        {
            get { return _zero; }
            set
            {
                if (this.BeforeZeroChange != null)
                {
                    ValueChangeEventArgs e = new ValueChangeEventArgs();
                    e.OldValue = _zero;
                    e.NewValue = value;
                    this.BeforeZeroChange(this, e);
                    if (e.Cancel)
                        return;
                }
                _zero = value;
                if (this.AfterZeroChange != null)
                    this.AfterZeroChange(this, EventArgs.Empty);
            }
        }

        [Category("定制")]
        [DisplayText("必输")]
        [Description("设置数据列是否强制要求输入数据。")]
        [TypeConverter(typeof(BoolTypeConverter))]
        public bool Input
        {
            // The constructor never changes Input's visibility; only UseCustomData switches it
            // between editable and read-only.
            get { return _input; }
            set
            {
                if (this.BeforeInputChange != null)
                {
                    ValueChangeEventArgs e = new ValueChangeEventArgs();
                    e.OldValue = _input;
                    e.NewValue = value;
                    this.BeforeInputChange(this, e);
                    if (e.Cancel)
                        return;
                }
                _input = value;
                if (this.AfterInputChange != null)
                    this.AfterInputChange(this, EventArgs.Empty);
            }
        }

        [Category("定制")]
        [DisplayText("合计")]
        [Description("设置数据列是否进行合计。")]
        [TypeConverter(typeof(BoolTypeConverter))]
        public bool Sum
        {
            // Sum can hold true even while hidden for non-decimal types, and ToXml writes it
            // whatever the type.
            get { return _sum; }
            set
            {
                if (this.BeforeSumChange != null)
                {
                    ValueChangeEventArgs e = new ValueChangeEventArgs();
                    e.OldValue = _sum;
                    e.NewValue = value;
                    this.BeforeSumChange(this, e);
                    if (e.Cancel)
                        return;
                }
                _sum = value;
                if (this.AfterSumChange != null)
                    this.AfterSumChange(this, EventArgs.Empty);
            }
        }
        #endregion
        #region 重载方法
        /// <summary>
        /// Joins a fixed label and two spaces with the attribute's name, so a null _attributeBase
        /// throws here.
        /// </summary>
        public override string ToString()
        {
            return "UI定制数据  " + this._attributeBase.Name;
        }
        #endregion
        #region 事件

        /// <summary>
        /// Each Before event pairs with the After event of the same stem. A handler that sets
        /// Cancel on a Before event also suppresses that After event, and a single pair serves all
        /// five typed default values.
        /// </summary>
        public event ValueChangeEventHandler BeforeTextsChange;
        public event ValueChangeEventHandler BeforeLengthChange;
        public event ValueChangeEventHandler BeforeFormatChange;
        public event ValueChangeEventHandler BeforeDigitChange;
        public event ValueChangeEventHandler BeforeZeroChange;
        public event ValueChangeEventHandler BeforeInputChange;
        public event ValueChangeEventHandler BeforeSumChange;
        public event ValueChangeEventHandler BeforeDefaultValueChange;
        public event ValueChangeEventHandler BeforeUseCustomDataCange;

        public event EventHandler AfterTextsChange;
        public event EventHandler AfterLengthChange;
        public event EventHandler AfterFormatChange;
        public event EventHandler AfterDigitChange;
        public event EventHandler AfterZeroChange;
        public event EventHandler AfterInputChange;
        public event EventHandler AfterSumChange;
        public event EventHandler AfterDefaultValueChange;
        public event EventHandler AfterUseCustomDataChange;
        #endregion

        #region 序列化处理
        /// <summary>
        /// Builds the element in a fresh XmlDocument without appending it and returns only its
        /// markup, so each call stands alone and nothing is cached. Every customization value is
        /// written whether UseCustomData is on or off; the usecustomdata attribute records which.
        /// For example, a String attribute with Length 20, no default and all flags off gives
        /// length="20" defaultvalue="" digit="0" zero="0" input="0" sum="0" usecustomdata="0".
        /// </summary>
        public string ToXml()
        {
            System.Xml.XmlDocument document = new XmlDocument();
            XmlElement custominfoElement = document.CreateElement("custominfo");

            custominfoElement.SetAttribute("id", _attributeBase.ID);
            custominfoElement.SetAttribute("fieldname", _attributeBase.FieldName);

            #region 定制项目的xml序列化

            custominfoElement.SetAttribute("length", _length.ToString());
            // The null check covers a string default that was never set. Doubles and dates go
            // through ToString with the current culture, so 12.5 may be written as "12,5" where
            // the culture uses a comma.
            custominfoElement.SetAttribute("defaultvalue", (this.DefaultValue == null) ? "" : this.DefaultValue.ToString());
            custominfoElement.SetAttribute("format", this._format);
            custominfoElement.SetAttribute("digit", _digit.ToString());
            // Booleans are written as "1" or "0", the same encoding AttributeChose uses for its
            // default.
            custominfoElement.SetAttribute("zero", _zero ? "1" : "0");
            custominfoElement.SetAttribute("input", _input ? "1" : "0");
            custominfoElement.SetAttribute("sum", _sum ? "1" : "0");
            custominfoElement.SetAttribute("usecustomdata", _useCustomData ? "1" : "0");
            // Texts goes in as child markup, not as an attribute. It is parsed as XML, so a
            // malformed string throws XmlException and no markup is returned.
            custominfoElement.InnerXml = _texts;

            #endregion
            return custominfoElement.OuterXml;
        }
        #endregion
    }
}
