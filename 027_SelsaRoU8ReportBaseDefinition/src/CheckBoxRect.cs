/*
 * Draws a check-box element for a report or voucher layout and binds it to a data source that must
 * carry a Boolean type. Drawing fills the rectangle, strokes each enabled border side, then paints
 * a standard check glyph at the left edge with the text beside it. The DataSource field is watched
 * through its DataSourceChanged event, which each constructor attaches and the DataSource setter
 * moves. When the bound type is not Boolean, the handler clears the binding, shows a warning and
 * copies the caption into Text. Clone rebuilds the element property by property with a fresh
 * DataSource.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SelsaRo.U8.Ex.CustomControls;

namespace SelsaRo.U8.Report.BaseDefinition
{
    /// <summary>
    /// 复选框
    /// </summary>
    public class CheckBoxRect : Rect, Drawing , IVoucherDrawing,IEditState, IBoolean, IDataSource, IVoucherCommon
    {
        /// <summary>
        /// Backs both Enabled and ReadOnly, so a write through either property is read back by the
        /// other.
        /// </summary>
        protected bool _enabled = true;
        /// <summary>
        /// Starts true, so a newly built check box draws in the checked state until Checked is set.
        /// </summary>
        private bool _checked = true;
        /// <summary>
        /// Default anchor for AnchorStyle; Clone copies it straight from this field.
        /// </summary>
        protected AnchorStyles _anchorstyle = AnchorStyles.Top | AnchorStyles.Left;

        public CheckBoxRect()
        {
            _ForeColor = Color.MidnightBlue;
            // Sets the type tag that the other constructor passes to the base constructor instead.
            _Type = "CheckBox";
            // Each constructor hooks the field's own DataSource; assigning a different instance
            // through the DataSource setter moves the hook to the new one.
            _DataSource.DataSourceChanged += new EventHandler( _DataSource_DataSourceChanged );
        }

        public CheckBoxRect( int px, int py, int width, int height, string name, string text )
            : base( px, py, width, height, name, text, "CheckBox" )
        {
            _ForeColor = Color.MidnightBlue;
            _DataSource.DataSourceChanged += new EventHandler( _DataSource_DataSourceChanged );
        }

        /// <summary>
        /// Paints in layers: background fill first, then border lines, then the check glyph and
        /// text on top. The brushes and pen are created on each call and disposed at the end.
        /// </summary>
        public override void draw( Graphics g )
        {
            SolidBrush bgbush = new SolidBrush( _BackColor );
            SolidBrush forebrush = new SolidBrush( _ForeColor );
            // The pen is built from the foreground brush, so border lines take ForeColor at the
            // converted BorderWidth.
            System.Drawing.Pen bordpen = new Pen( forebrush, Convert.ToSingle( _BorderWidth ) );

            g.FillRectangle( bgbush, x, y, w, h );

            // Each side is stroked independently along its edge; e.g. x=10, y=20, w=100, h=30 with
            // only Bottom set draws one line from (10,50) to (110,50).
            if ( this._BorderSide.Left )
            {
                g.DrawLine( bordpen, x, y, x, y + h );
            }
            if ( this._BorderSide.Top )
            {
                g.DrawLine( bordpen, x, y, x + w, y );
            }
            if ( this._BorderSide.Right )
            {
                g.DrawLine( bordpen, x + w, y, x + w, y + h );
            }
            if ( this._BorderSide.Bottom )
            {
                g.DrawLine( bordpen, x, y + h, x + w, y + h );
            }

            ButtonState bsb;
            if ( this._checked )
            {
                bsb = ButtonState.Checked;
            }
            else
            {
                bsb = ButtonState.Normal;
            }
            // The 18x18 glyph sits 2 pixels in from the left and is centred vertically by integer
            // division: for y=20 and h=30 its top is 20+15-9=26, and for h=31 it is the same.
            ControlPaint.DrawCheckBox( g, x + 2, y + h / 2 - 9, 18, 18, bsb );
            // Text starts 21 pixels right, just past the glyph, in a box w-21 wide. Its top is
            // half the measured text height above the vertical midpoint, e.g. h=30 and a measured
            // height of 14 give y+15-7 = y+8.
            g.DrawString( _Text, _Font, forebrush,
                new Rectangle( x + 21, y + h / 2 - System.Convert.ToInt32( ( g.MeasureString( _Text, _Font ).Height ) / 2 ), w - 21, h ), new StringFormat() );

            bgbush.Dispose();
            forebrush.Dispose();
            bordpen.Dispose();
        }

        /// <summary>
        /// Copies through the public setters, so the BorderColor and BorderWidth setters also call
        /// OnPropChanged on the copy.
        /// </summary>
        public Drawing Clone()
        {
            CheckBoxRect cbr = new CheckBoxRect();

            cbr.AddHeight = this.AddHeight;
            cbr.AutoHeight = this.AutoHeight;
            cbr.BackColor = this.BackColor;
            cbr.BorderColor = this.BorderColor;
            // BorderSide goes through its own Clone rather than handing over this element's
            // instance.
            cbr.BorderSide = (BorderSide)this.BorderSide.Clone();
            cbr.BorderWidth = this.BorderWidth;
            // This new DataSource replaces the one the constructor hooked, and the setter hooks it
            // in its place.
            cbr.DataSource = new DataSource();
            cbr.Font = this.Font;
            cbr.ForeColor = this.ForeColor;
            cbr.FormatString = this.FormatString;
            cbr.Height = this.Height;
            cbr.Name = this.Name;
            cbr.Tag = this.Tag;
            cbr.Text = this.Text;
            cbr.TextAlign = this.TextAlign;
            cbr.Type = this.Type;
            cbr.Value = this.Value;
            cbr.Visible = this.Visible;
            cbr.Width = this.Width;
            cbr.X = this.X;
            cbr.Y = this.Y;
            cbr.Z_Order = this.Z_Order;
            cbr.AnchorStyle = this._anchorstyle;

            cbr.Enabled = this.Enabled;
            // Enabled and Checked are copied last; Enabled also carries ReadOnly, since both share
            // one field.
            cbr.Checked = this._checked;

            return cbr;
        }


        [Browsable( false )]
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

        [Browsable( false )]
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

        [Browsable( false )]
        public override bool AddHeight
        {
            get
            {
                return this._AddHeight;
            }
            set
            {
                this._AddHeight = value;
            }
        }

        [Browsable( false )]
        public override System.Drawing.ContentAlignment TextAlign
        {
            get
            {
                return this._TextAlign;
            }
            // The setter stores nothing, so the getter keeps returning whatever _TextAlign already
            // holds.
            set
            {
            }
        }

        [Browsable( false )]
        public override string FormatString
        {
            get
            {
                return this._FormatString;
            }
            set
            {
                this._FormatString = value;
            }
        }

        [Browsable( false )]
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

        [Browsable( false )]
        public override Color BorderColor
        {
            get
            {
                return this._BorderColor;
            }
            set
            {
                this._BorderColor = value;
                // BorderColor and BorderWidth are the only setters in this class that call
                // OnPropChanged.
                OnPropChanged();
            }
        }

        [Browsable( false )]
        public override int BorderWidth
        {
            get
            {
                return this._BorderWidth;
            }
            set
            {
                this._BorderWidth = value;
                OnPropChanged();
            }
        }

        [LocalizeCategory( "SELSARO.U8.EX.RESOURCE.CATEGORY.Design" )]
        [LocalizeDisplay( "SELSARO.U8.EX.RESOURCE.DISPLAY.Enabled" )]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Enabled")]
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

        [LocalizeDisplay( "SELSARO.U8.EX.RESOURCE.DISPLAY.ReadOnly" )]
        [Browsable( false )]
        [LocalizeCategory( "SELSARO.U8.EX.RESOURCE.CATEGORY.Design" )]
        public bool ReadOnly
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

        /// <summary>
        /// Always reports false; assigned values are dropped.
        /// </summary>
        [Browsable( false )]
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

        [LocalizeDisplay( "SELSARO.U8.EX.RESOURCE.DISPLAY.Checked" )]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Checked")]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Data")]
        public bool Checked
        {
            get
            {
                return this._checked;
            }
            set
            {
                this._checked = value;
            }
        }


        /// <summary>
        /// Raised on every read of the DataSource property, with null event data, before the field
        /// is returned.
        /// </summary>
        public event EventHandler BeforeShowDataSource;

        [LocalizeDisplay( "SELSARO.U8.EX.RESOURCE.DISPLAY.DataSource" )]
        [LocalizeCategory( "SELSARO.U8.EX.RESOURCE.CATEGORY.DATA" )]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.DataSource")]
        [TypeConverter(typeof(DataSourceTypeConverter))]
        [Editor(typeof(DataSourceEditor),typeof(System.Drawing.Design.UITypeEditor))]
        public DataSource DataSource
        {
            get
            {
                if ( BeforeShowDataSource != null )
                    BeforeShowDataSource( this, null );
                return _DataSource;
            }
            set
            {
                // The handler is detached from the old instance before the swap, so that
                // instance's later changes no longer reach this element; a null value leaves
                // nothing attached.
                if ( _DataSource != null )
                    _DataSource.DataSourceChanged -= new EventHandler( _DataSource_DataSourceChanged );
                _DataSource = value;
                if ( _DataSource != null )
                    _DataSource.DataSourceChanged += new EventHandler( _DataSource_DataSourceChanged );
            }
        }

        private DataSource _DataSource = new DataSource();

        /// <summary>
        /// Returns the same field as the DataSource getter, but without raising
        /// BeforeShowDataSource.
        /// </summary>
        public DataSource getDataSource()
        {
            return _DataSource;
        }

        /// <summary>
        /// 当改变绑定源选择时，检查属性类型一致性
        /// </summary>
        private void _DataSource_DataSourceChanged(object sender, EventArgs e)
        {
            // Detached while this handler edits the DataSource, so that any change event raised by
            // those edits does not re-enter it. The finally block reattaches it even when the
            // message box or a setter throws.
            this._DataSource.DataSourceChanged -= new EventHandler( _DataSource_DataSourceChanged );
            try
            {
                // Any Type other than the exact string Boolean clears the name, type and caption
                // and shows a warning. Text is then set from the caption, so it follows the bound
                // caption on success and the cleared caption otherwise.
                if ( _DataSource.Type != "Boolean" )
                {
                    _DataSource.Name = "";
                    _DataSource.Type = "";
                    _DataSource.Caption = "";

                    UFMessageBox.ShowMessage( "SelsaRo.U8.Ex.Resource.BooleanTypeNeeded", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                }

                //显示到画面上
                Text = _DataSource.Caption;
            }
            finally
            {
                _DataSource.DataSourceChanged += new EventHandler( _DataSource_DataSourceChanged );
            }
        }

        [LocalizeCategory( "SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE" )]
        [LocalizeDisplay( "SELSARO.U8.EX.RESOURCE.DISPLAY.AnchorStyle" )]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.AnchorStyle")]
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
    }
}
