/*
 * Describes one column: its data key, caption, width, validation settings and a DataSource binding
 * held in MapName. Changes to the binding arrive through DataSourceChanged. The handler checks the
 * binding against the ColumnType with CheckDataSourceTypeCoordidate, then copies the source
 * caption and derives Precision from the source type. Setting Type runs the same check and
 * restores the old type if it throws. bSummary is allowed only for empty or numeric source types,
 * and the MapName setter clears it otherwise. Name, Caption and Width raise change events only on
 * real changes, while reads of MapName and Width raise Before events first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SelsaRo.U8.Ex.CustomControls;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Report.BaseDefinition
{
    /// <summary>
    /// 列定义
    /// </summary>
    public class Column:System.ICloneable
    {
        #region Event

        /// <summary>
        /// 列名称发生变化事件
        /// </summary>
        public event EventHandler NameChanged;

        /// <summary>
        /// 即将显示绑定列时发生
        /// </summary>
        public event EventHandler BeforeShowMapName;

        /// <summary>
        /// 标题变化时发生
        /// </summary>
        public event EventHandler CaptionChanged;

        /// <summary>
        /// 宽度发生变化时发生
        /// </summary>
        public event EventHandler WidthChanged;

        #endregion

        #region Field

        private ColumnType _Type;
        /// <summary>
        /// Created here so the constructors can attach the change handler; it is replaced only
        /// through the MapName setter, which moves the handler.
        /// </summary>
        private DataSource _MapName = new DataSource();
        private string _Caption = "";
        private string _Name = "";
        /// <summary>
        /// Default width of 80; SetWidth and GetWidth access it without the WidthChanged or
        /// BeforeGetWidth events.
        /// </summary>
        private int _Width = 80;
        private bool _Null = true;
        private string _MaxValue = "";
        private string _MinValue = "";
        private string _RegExpression = "";
        private string _CustomValidate = "";
        private bool _Enabled = true;
        private bool _ReadOnly = false;
        private bool _ReferOnly = false;
        private bool _brighttoleft = false;
        private string _formatstring = "";
        /// <summary>
        /// Backs bSummary; the MapName setter forces it false when the bound type is not numeric.
        /// </summary>
        private bool _bsum = false;
        /// <summary>
        /// Recomputed from the bound type whenever the DataSource changes, which overwrites any
        /// value set through Precision.
        /// </summary>
        private PrecisionType _precision = PrecisionType.None;
        #endregion


        #region Constructor

        /// <summary>
        /// Every constructor subscribes to the initial _MapName; a DataSource assigned through
        /// MapName is subscribed by the setter.
        /// </summary>
        public Column()
        {
            _MapName.DataSourceChanged += new EventHandler(_MapName_DataSourceChanged);
        }

        public Column(string name)
        {
            this._Name = name;
            _MapName.DataSourceChanged += new EventHandler(_MapName_DataSourceChanged);
        }

        #endregion

        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Type")]
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Type")]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Data")]
        public ColumnType Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                // The previous type is kept so it can be restored if the consistency check throws;
                // the exception is then passed on to the caller.
                ColumnType _oldtype = this._Type;
                this._Type = value;


                // CheckDataSourceTypeCoordidate reports a mismatch with a message box and returns,
                // so a mismatched type stays set; the rollback runs only when something inside the
                // check throws.
                try
                {
                    this.CheckDataSourceTypeCoordidate();
                }
                catch (Exception ex)
                {
                    this._Type = _oldtype;
                    throw ex;
                }
            }
        }


        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Data")]
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.MapName")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.MapName")]
        [TypeConverter(typeof(DataSourceTypeConverter))]
        [Editor(typeof(DataSourceEditor),typeof(System.Drawing.Design.UITypeEditor))]
        public DataSource MapName
        {
            get
            {
                // BeforeShowMapName receives the DataSource itself as sender, not the column, and
                // fires on each read; getMapName skips it.
                if (this.BeforeShowMapName != null)
                    BeforeShowMapName(this._MapName,EventArgs.Empty);
                return this._MapName;
            }
            set
            {
                // The handler moves from the old DataSource to the new one; the new value is
                // dereferenced right after, so it must not be null.
                if (this._MapName != null)
                    this._MapName.DataSourceChanged -= new EventHandler(_MapName_DataSourceChanged);
                this._MapName = value;
                // The setter itself neither runs the type check nor copies the caption; that
                // happens only when the DataSource raises DataSourceChanged.
                this._MapName.DataSourceChanged += new EventHandler(_MapName_DataSourceChanged);

                //校验
                if (this._MapName.Type != "Int"
                    && this._MapName.Type != "Float"
                    && this._MapName.Type != "Decimal"
                    && this._MapName.Type != "Money"
                    && this._MapName.Type != "Weight"
                    && this._MapName.Type != "Volume"
                    && this._MapName.Type != "Quantity"
                    && this._MapName.Type != "Num"
                    && this._MapName.Type != "BillPrice")
                {
                    // Summing survives only for the listed numeric types. Unlike the bSummary
                    // setter's list, this one does not include an empty Type, so binding a source
                    // with an empty type also turns summing off. E.g. Type Money keeps it and Type
                    // String clears it.
                    this._bsum = false;
                }
            }
        }

        #region Methods

        /// <summary>
        /// 设置文字
        /// </summary>
        /// <param name="text"></param>
        public void setText(string text)
        {
            // Writes the caption directly, so CaptionChanged is not raised, unlike the Caption
            // setter.
            this._Caption = text;
        }

        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Appearance")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Caption")]
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Caption")]
        public string Caption
        {
            get
            {
                return this._Caption;
            }
            set
            {
                // CaptionChanged fires only when the value really changes, with null event data.
                if (this._Caption != value)
                {
                    this._Caption = value;

                    if(this.CaptionChanged != null)
                        CaptionChanged(this, null);
                }
            }
        }

        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.RightToLeft")]
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.RightToLeft")]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Appearance")]
        public bool RightToLeft
        {
            get
            {
                return this._brighttoleft;
            }
            set
            {
                this._brighttoleft = value;
            }
        }

        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.bSummary")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.bSummary")]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Appearance")]
        public bool bSummary
        {
            get
            {
                return this._bsum;
            }
            set
            {
                // Turning summing on is refused for any non-empty type outside the numeric list.
                // Turning it off is always accepted, as is any value while the bound type is
                // empty. E.g. Type DateTime with true throws, and Type Num with true is stored.
                if (value && this._MapName.Type != ""
                        && this._MapName.Type != "Int"
                        && this._MapName.Type != "Float"
                        && this._MapName.Type != "Decimal"
                        && this._MapName.Type != "Money"
                        && this._MapName.Type != "Weight"
                        && this._MapName.Type != "Volume"
                        && this._MapName.Type != "Quantity"
                        && this._MapName.Type != "Num"
                        && this._MapName.Type != "BillPrice")
                {
                    // The message is the bound type name followed by a localized resource text.
                    throw new Exception(this._MapName.Type + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.CannotBeSummed"));
                }

                this._bsum = value;
            }
        }

        /// <summary>
        /// 获取/设置列宽度
        /// </summary>
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Appearance")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Width")]
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Width")]
        public int Width
        {
            get
            {
                // Handlers run before the field is read, so a width they store is the one
                // returned.
                if (BeforeGetWidth != null)
                    BeforeGetWidth(this, null);
                return this._Width;
            }
            set
            {
                // WidthChanged fires only on a real change, with null event data.
                if (this._Width != value)
                {
                    this._Width = value;
                    if (this.WidthChanged != null)
                        WidthChanged(this, null);
                }
            }
        }

        /// <summary>
        /// Sets the width without raising WidthChanged; GetWidth likewise reads it without raising
        /// BeforeGetWidth.
        /// </summary>
        public void SetWidth(int value)
        {
            this._Width = value;
        }

        public int GetWidth()
        {
            return this._Width;
        }

        public event EventHandler BeforeGetWidth;

        /// <summary>
        /// 获取/设置字段名(Key)
        /// </summary>
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Name")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Name")]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Data")]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                // The comparison trims the new value, but the untrimmed value is stored; e.g. with
                // Name Qty, assigning " Qty " counts as no change. A null value fails on Trim.
                if (this._Name != value.Trim())
                {
                    // NameChanged is raised before the field is updated, with the new name string
                    // as sender, so handlers that read the column still see the old name.
                    if (NameChanged != null)
                        NameChanged(value, null);
                    this._Name = value;
                }
            }
        }

        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.ReadOnly")]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Design")]
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.ReadOnly")]
        public bool ReadOnly
        {
            get
            {
                return this._ReadOnly;
            }
            set
            {
                this._ReadOnly = value;
            }
        }

        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.ReferOnly")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.ReferOnly")]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Design")]
        public bool ReferOnly
        {
            get
            {
                return this._ReferOnly;
            }
            set
            {
                this._ReferOnly = value;
            }
        }


        /// <summary>
        /// 获取/设置列是否允许输入
        /// </summary>
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Design")]
        [Browsable(false)]
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Enabled")]
        public bool Enabled
        {
            get
            {
                return this._Enabled;
            }
            set
            {
                this._Enabled = value;
            }
        }

        /// <summary>
        /// 获取/设置列可否为空
        /// </summary>
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.bNull")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.bNull")]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Design")]
        public bool bNull
        {
            get
            {
                return this._Null;
            }
            set
            {
                this._Null = value;
            }
        }

        /// <summary>
        /// 获取/设置最大值
        /// </summary>
        [Browsable(false)]
        public string MaxValue
        {
            get
            {
                return this._MaxValue;
            }
            set
            {
                this._MaxValue = value;
            }
        }

        /// <summary>
        /// 获取/设置最小值
        /// </summary>
        [Browsable(false)]
        public string MinValue
        {
            get
            {
                return this._MinValue;
            }
            set
            {
                this._MinValue = value;
            }
        }

        /// <summary>
        /// 获取/设置验证正则表达式
        /// </summary>
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Design")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.RegExpression")]
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.RegExpression")]
        public string RegExpression
        {
            get
            {
                return this._RegExpression;
            }
            set
            {
                this._RegExpression = value;
            }
        }

        /// <summary>
        /// 获取/设置自定义验证
        /// </summary>
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.CustomValidate")]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Design")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.CustomValidate")]
        [Editor(typeof(SelsaRo.U8.Report.BaseDefinition.StringEditor),
            typeof(System.Drawing.Design.UITypeEditor))]
        public string CustomValidate
        {
            get
            {
                return this._CustomValidate;
            }
            set
            {
                this._CustomValidate = value;
            }
        }

        /// <summary>
        /// Builds the copy through setters, but the new column has no event subscribers attached
        /// here, so its change events reach no handler.
        /// </summary>
        public object Clone()
        {
            Column c = new Column ();

            c.Name = this._Name;
            // Type is assigned before MapName, so the check in the Type setter sees the copy's
            // freshly constructed DataSource, not the cloned one.
            c.Type = this._Type;
            c.Caption = this._Caption;
            // Assigned through the setter, so the cloned DataSource is subscribed to
            // _MapName_DataSourceChanged on the copy.
            c.MapName = this._MapName.Clone();
            c.Width = this._Width;
            c.CustomValidate = this._CustomValidate;
            c.bNull = this._Null;
            c.Enabled = this._Enabled;
            c.MaxValue = this._MaxValue;
            c.MinValue = this._MinValue;
            c.ReadOnly = this._ReadOnly;
            c.RegExpression = this._RegExpression;
            // bSummary is assigned after MapName, so it is validated against the cloned source
            // type and restores the flag that the MapName setter may have cleared.
            c.bSummary = this._bsum;
            c.FormatString = this._formatstring;
            // Precision is copied as is; assigning MapName does not recompute it.
            c.Precision = this._precision;
            c.RightToLeft = this._brighttoleft;
            c.ReferOnly = this._ReferOnly;
            return c;
        }

        /// <summary>
        /// 绑定列改变
        /// </summary>
        private void _MapName_DataSourceChanged(object sender, EventArgs e)
        {
            // Runs on every DataSourceChanged from the current _MapName. If the check throws, the
            // binding's name, caption and type are cleared before the exception is passed on;
            // otherwise the column caption and precision follow the new source.
            try
            {
                this.CheckDataSourceTypeCoordidate();
            }
            catch (Exception ex)
            {
                this._MapName.Name = "";
                this._MapName.Caption = "";
                this._MapName.Type = "";
                throw ex;
            }

            // Writes _Caption directly, so CaptionChanged is not raised when the caption follows
            // the binding.
            this._Caption = _MapName.Caption;
            // E.g. a source of Type Quantity gives PrecisionType.Quality, while Int, Float,
            // Decimal and unknown types give None.
            _precision = GetPricisionType( _MapName.Type );
        }

        /// <summary>
        /// 获取精度类型
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private PrecisionType GetPricisionType( string type )
        {
            // Exact, case-sensitive string match: only the eight listed types map to a precision,
            // and anything else, including null, yields None.
            switch ( type )
            {
                case "BillPrice":
                    return PrecisionType.BillPrice;
                case "ExchangeRate":
                    return PrecisionType.ExchangeRate;
                case "Money":
                    return PrecisionType.Money;
                case "Num":
                    return PrecisionType.PieceNum;
                case "Quantity":
                    return PrecisionType.Quality;
                case "TaxRate":
                    return PrecisionType.TaxRate;
                case "Volume":
                    return PrecisionType.Volume;
                case "Weight":
                    return PrecisionType.Weight;
                default:
                    return PrecisionType.None;
            }
        }

        #region 当改变绑定源，检查属性类型一致性
        /// <summary>
        /// Compares the column kind with the bound source type in both directions and shows at most
        /// one warning, from the first matching branch; it contains no throw and changes no state.
        /// </summary>
        private void CheckDataSourceTypeCoordidate()
        {
            // A binding whose Type is empty or null is never checked.
            if ((this._MapName.Type == "") || (this._MapName.Type == null))
            {
                return;
            }
            // The first three branches require the source type that a Bool, DateTime or Image
            // column needs. The last three require the column kind that a Boolean, DateTime or
            // Image source needs. E.g. a BoolColumn bound to DateTime stops at the first branch,
            // and a column of any other kind bound to Image reaches the sixth.
            if ((this._Type == ColumnType.BoolColumn) && (this._MapName.Type != "Boolean"))
            {
                SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.TypeNotCoordidate", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if ((this._Type == ColumnType.DateTimeColumn) && (this._MapName.Type != "DateTime"))
            {
                SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.TypeNotCoordidate", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if ((this._Type == ColumnType.ImageColumn) && (this._MapName.Type != "Image"))
            {
                SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.TypeNotCoordidate", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if ((this._MapName.Type == "Boolean") && (this._Type != ColumnType.BoolColumn))
            {
                SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.TypeNotCoordidate", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if ((this._MapName.Type == "DateTime") && (this._Type != ColumnType.DateTimeColumn))
            {
                SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.TypeNotCoordidate", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if ((this._MapName.Type == "Image") && (this._Type != ColumnType.ImageColumn))
            {
                SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.TypeNotCoordidate", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion

        /// <summary>
        /// Returns the binding without raising BeforeShowMapName.
        /// </summary>
        public DataSource getMapName()
        {
            return this._MapName;
        }




        #endregion

        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Appearance")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.FormatString")]
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.FormatString")]
        public string FormatString
        {
            get
            {
                return _formatstring;
            }
            set
            {
                _formatstring = value;
            }
        }

        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Precision")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Precision")]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Appearance")]
        public PrecisionType Precision
        {
            get
            {
                return _precision;
            }
            // A value set here lasts only until the next DataSourceChanged, which recomputes the
            // precision from the bound type.
            set
            {
                _precision = value;
            }
        }
    }
}
