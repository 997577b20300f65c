/*
 * Design-time text box element for a layout, bound to one DataSource and carrying validation,
 * default-value, precision and editing settings that the property grid shows with localized
 * labels. The constructors subscribe to the data source's DataSourceChanged event. The handler
 * runs the virtual CheckDataSource, which subclasses override to reject unsuitable field types,
 * and then copies the source's caption into Text. Reading the DataSource property first raises
 * BeforeShowDataSource so listeners can prepare the object. draw paints a sunken white box with
 * the text placed according to the stored alignment.
 */
namespace SelsaRo.U8.Report.BaseDefinition
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using SelsaRo.U8.Ex.CustomControls;

    public class TextBoxRect : Rect, Drawing, IVoucherDrawing, IDataSource, IDefaultValidate, ICustomValidate, IEditState, IVoucherCommon, IPrecision, IDefaultValue
    {
        private PrecisionType _precision;
        protected bool _readonly;
        protected DataSource _DataSource;
        protected bool _enabled;
        protected bool _bnull;
        protected string _maxvalue;
        protected string _minvalue;
        protected string _regexpression;
        protected string _customvalidate;
        protected string _defaultvalue;
        protected AnchorStyles _anchorstyle;
        /// <summary>
        /// Backing delegate for BeforeShowDataSource, invoked from the DataSource getter.
        /// </summary>
        private EventHandler beforeShowDataSource;

        /// <summary>
        /// The add and remove accessors are marked Synchronized, so they lock on this instance
        /// while changing the delegate.
        /// </summary>
        public event EventHandler BeforeShowDataSource
        {
            [MethodImpl(MethodImplOptions.Synchronized)]add
            {
                beforeShowDataSource += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]remove
            {
                beforeShowDataSource -= value;
            }
        }

        /// <summary>
        /// Defaults are enabled, nulls allowed, empty validation and default strings, and a
        /// top-left anchor. Unlike the positional constructor, this one leaves BackColor unchanged
        /// and sets Type to "TextBox", which subclass constructors then overwrite.
        /// </summary>
        public TextBoxRect()
        {
            this._DataSource = new DataSource();
            this._enabled = true;
            this._bnull = true;
            this._maxvalue = "";
            this._minvalue = "";
            this._regexpression = "";
            this._customvalidate = "";
            this._defaultvalue = "";
            this._anchorstyle = AnchorStyles.Top | AnchorStyles.Left;
            base._ForeColor = Color.MidnightBlue;
            base.Type = "TextBox";
            this._DataSource.DataSourceChanged += new EventHandler(this._DataSource_DataSourceChanged);
        }

        /// <summary>
        /// Same defaults as the parameterless constructor, except that the background becomes
        /// GhostWhite and the type comes from the caller.
        /// </summary>
        public TextBoxRect(int px, int py, int width, int height, string name, string text, string type) : base(px, py, width, height, name, text, type)
        {
            this._DataSource = new DataSource();
            this._enabled = true;
            this._bnull = true;
            this._maxvalue = "";
            this._minvalue = "";
            this._regexpression = "";
            this._customvalidate = "";
            this._defaultvalue = "";
            this._anchorstyle = AnchorStyles.Top | AnchorStyles.Left;
            base._BackColor = Color.GhostWhite;
            base._ForeColor = Color.MidnightBlue;
            this._DataSource.DataSourceChanged += new EventHandler(this._DataSource_DataSourceChanged);
        }

        /// <summary>
        /// The handler unsubscribes itself while it works, so any DataSourceChanged raised by
        /// CheckDataSource clearing the source does not re-enter it. The finally block
        /// re-subscribes even if the check throws. Because Text is taken from the caption
        /// afterwards, a rejected binding leaves Text empty.
        /// </summary>
        private void _DataSource_DataSourceChanged(object sender, EventArgs e)
        {
            this._DataSource.DataSourceChanged -= new EventHandler(this._DataSource_DataSourceChanged);
            try
            {
                this.CheckDataSource();
                this.Text = this._DataSource.Caption;
            }
            finally
            {
                this._DataSource.DataSourceChanged += new EventHandler(this._DataSource_DataSourceChanged);
            }
        }

        /// <summary>
        /// Under the default rule, Image and Boolean fields are wiped and a localized warning is
        /// shown. Every other type, including an empty one, is accepted unchanged.
        /// </summary>
        protected virtual void CheckDataSource()
        {
            if ((this._DataSource.Type == "Image") || (this._DataSource.Type == "Boolean"))
            {
                this._DataSource.Name = "";
                this._DataSource.Type = "";
                this._DataSource.Caption = "";
                UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.TextTypeNeeded", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// The copy gets a fresh, empty DataSource rather than this element's binding, and the
        /// validation strings and default value are not copied.
        /// </summary>
        public virtual Drawing Clone()
        {
            // BorderSide is copied through its own Clone. The return type is Drawing, so
            // subclasses override this method to return their own type.
            return new TextBoxRect { 
                AddHeight = base.AddHeight, 
                AutoHeight = this.AutoHeight, 
                BackColor = base.BackColor, 
                BorderColor = base.BorderColor, 
                BorderSide = (BorderSide) this.BorderSide.Clone(), 
                BorderWidth = this.BorderWidth, 
                DataSource = new DataSource(), 
                Font = base.Font, 
                ForeColor = base.ForeColor, 
                FormatString = base.FormatString, 
                Height = base.Height, 
                Name = base.Name, 
                Tag = base.Tag, 
                Text = base.Text, 
                TextAlign = this.TextAlign, 
                Type = base.Type, 
                Value = base.Value, 
                Visible = base.Visible, 
                Width = base.Width, 
                X = base.X, 
                Y = base.Y, 
                Z_Order = base.Z_Order, 
                Precision = this._precision, 
                AnchorStyle = this._anchorstyle, 
                ReadOnly = this._readonly, 
                Enabled = this.Enabled
            };
        }

        /// <summary>
        /// Only the three Middle alignments are mapped, so any other ContentAlignment keeps Near,
        /// and text is always centred vertically. The fill is inset by 2 pixels and is 5 pixels
        /// smaller than the element, so x=0, y=0, w=100, h=20 gives a 95x15 white fill at (2,2).
        /// </summary>
        public override void draw(Graphics g)
        {
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            switch (this._TextAlign)
            {
                case ContentAlignment.MiddleLeft:
                    format.Alignment = StringAlignment.Near;
                    break;

                case ContentAlignment.MiddleRight:
                    format.Alignment = StringAlignment.Far;
                    break;

                case ContentAlignment.MiddleCenter:
                    format.Alignment = StringAlignment.Center;
                    break;
            }
            format.LineAlignment = StringAlignment.Center;
            int thickness = 2;
            ControlPaint.DrawBorder(g, new Rectangle(this.x + 1, this.y + 1, this.w - 1, this.h - 1), SystemColors.Control, thickness, ButtonBorderStyle.Inset, SystemColors.Control, thickness, ButtonBorderStyle.Inset, SystemColors.Control, thickness, ButtonBorderStyle.Inset, SystemColors.Control, thickness, ButtonBorderStyle.Inset);
            SolidBrush brush = new SolidBrush(Color.White);
            SolidBrush brush2 = new SolidBrush(this._ForeColor);
            g.FillRectangle(brush, (this.x + thickness), (this.y + thickness), (this.w - 5), (this.h - 5));
            g.DrawString(this._Text, this._Font, brush2, new Rectangle(this.x + 1, this.y + 1, this.w - 1, this.h - 1), format);
        }

        [SelsaRo.U8.Ex.CustomControls.LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"), LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.AnchorStyle"), SelsaRo.U8.Ex.CustomControls.LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.AnchorStyle")]
        public virtual AnchorStyles AnchorStyle
        {
            get
            {
                return this._anchorstyle;
            }
            set
            {
                this._anchorstyle = value;
            }
        }

        [SelsaRo.U8.Ex.CustomControls.LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.AutoHeight"), SelsaRo.U8.Ex.CustomControls.LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE")]
        public override bool AutoHeight
        {
            get
            {
                return this._AutoHeight;
            }
            set
            {
                this._AutoHeight = value;
            }
        }

        /// <summary>
        /// draw ignores BorderSide, BorderColor and BorderWidth and paints a fixed control-coloured
        /// inset border. Of the three, only the colour and width setters call OnPropChanged.
        /// </summary>
        [Browsable(false)]
        public override BorderSide BorderSide
        {
            get
            {
                return this._BorderSide;
            }
            set
            {
                this._BorderSide = value;
            }
        }

        [Browsable(false)]
        public override Color BorderColor
        {
            get
            {
                return this._BorderColor;
            }
            set
            {
                this._BorderColor = value;
                this.OnPropChanged();
            }
        }

        [Browsable(false)]
        public override int BorderWidth
        {
            get
            {
                return this._BorderWidth;
            }
            set
            {
                this._BorderWidth = value;
                this.OnPropChanged();
            }
        }

        [SelsaRo.U8.Ex.CustomControls.LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.CustomValidate"), SelsaRo.U8.Ex.CustomControls.LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA"), Editor(typeof(StringEditor), typeof(UITypeEditor)), SelsaRo.U8.Ex.CustomControls.LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.CustomValidate")]
        public string CustomValidate
        {
            get
            {
                return this._customvalidate;
            }
            set
            {
                this._customvalidate = value;
            }
        }

        [SelsaRo.U8.Ex.CustomControls.LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.DataSource"), SelsaRo.U8.Ex.CustomControls.LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA"), TypeConverter(typeof(DataSourceTypeConverter)), Editor(typeof(DataSourceEditor), typeof(UITypeEditor)), SelsaRo.U8.Ex.CustomControls.LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.DataSource")]
        public DataSource DataSource
        {
            // Each read raises BeforeShowDataSource with this element as sender and null event
            // args, then returns the field.
            get
            {
                if (this.beforeShowDataSource != null)
                {
                    this.beforeShowDataSource(this, null);
                }
                return this._DataSource;
            }
            // Moves the DataSourceChanged subscription from the old object to the new one, so only
            // the current binding drives Text. Null is accepted and leaves no subscription.
            // Assigning does not run CheckDataSource itself.
            set
            {
                if (this._DataSource != null)
                {
                    this._DataSource.DataSourceChanged -= new EventHandler(this._DataSource_DataSourceChanged);
                }
                this._DataSource = value;
                if (this._DataSource != null)
                {
                    this._DataSource.DataSourceChanged += new EventHandler(this._DataSource_DataSourceChanged);
                }
            }
        }

        [SelsaRo.U8.Ex.CustomControls.LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA"), SelsaRo.U8.Ex.CustomControls.LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Enabled"), SelsaRo.U8.Ex.CustomControls.LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Enabled")]
        public bool Enabled
        {
            get
            {
                return this._enabled;
            }
            set
            {
                this._enabled = value;
            }
        }

        [SelsaRo.U8.Ex.CustomControls.LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"), SelsaRo.U8.Ex.CustomControls.LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.defaultvalue"), SelsaRo.U8.Ex.CustomControls.LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.DefaultValue")]
        public string defaultvalue
        {
            get
            {
                return this._defaultvalue;
            }
            set
            {
                this._defaultvalue = value;
            }
        }

        /// <summary>
        /// Returns the field directly, without raising the BeforeShowDataSource event that the
        /// DataSource getter raises.
        /// </summary>
        public DataSource getDataSource()
        {
            return this._DataSource;
        }

        [Browsable(false)]
        public override bool LineBeginner
        {
            get
            {
                return this._linebeginner;
            }
            set
            {
                this._linebeginner = value;
            }
        }

        [Browsable(false)]
        public string MaxValue
        {
            get
            {
                return this._maxvalue;
            }
            set
            {
                this._maxvalue = value;
            }
        }

        [Browsable(false)]
        public string MinValue
        {
            get
            {
                return this._minvalue;
            }
            set
            {
                this._minvalue = value;
            }
        }

        [SelsaRo.U8.Ex.CustomControls.LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.bNull"), SelsaRo.U8.Ex.CustomControls.LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA"), SelsaRo.U8.Ex.CustomControls.LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.bNull")]
        public bool bNull
        {
            get
            {
                return this._bnull;
            }
            set
            {
                this._bnull = value;
            }
        }

        [SelsaRo.U8.Ex.CustomControls.LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Appearance"), SelsaRo.U8.Ex.CustomControls.LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Precision"), SelsaRo.U8.Ex.CustomControls.LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Precision")]
        public PrecisionType Precision
        {
            get
            {
                return this._precision;
            }
            set
            {
                this._precision = value;
            }
        }

        [SelsaRo.U8.Ex.CustomControls.LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.RegExpression"), SelsaRo.U8.Ex.CustomControls.LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA"), SelsaRo.U8.Ex.CustomControls.LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.RegExpression")]
        public string RegExpression
        {
            get
            {
                return this._regexpression;
            }
            set
            {
                this._regexpression = value;
            }
        }

        [SelsaRo.U8.Ex.CustomControls.LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA"), SelsaRo.U8.Ex.CustomControls.LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.ReadOnly"), SelsaRo.U8.Ex.CustomControls.LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.ReadOnly")]
        public bool ReadOnly
        {
            get
            {
                return this._readonly;
            }
            set
            {
                this._readonly = value;
            }
        }

        /// <summary>
        /// Always false here, and assigned values are discarded; ComboBoxRect overrides this with a
        /// stored value.
        /// </summary>
        [Browsable(false)]
        public virtual bool ReferOnly
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Hidden from the grid, and the setter drops every value, so draw always reads the field
        /// as it already stands.
        /// </summary>
        [Browsable(false)]
        public override System.Drawing.ContentAlignment TextAlign
        {
            get
            {
                return this._TextAlign;
            }
            set
            {
            }
        }
    }
}
