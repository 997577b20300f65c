/*
 * Draws a radio button element with a label for a voucher header: it fills its box, draws the
 * chosen border sides, then a radio glyph with the text beside it. The glyph state comes from
 * Checked, which starts true. The element binds to a DataSource whose change handler accepts only
 * "Boolean" fields and copies the field's caption into the label. Clone produces a separate copy
 * with a fresh, unbound data source.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

using SelsaRo.U8.Ex.CustomControls;


namespace SelsaRo.U8.Report.BaseDefinition
{
    /// <summary>
    /// 单选按钮 只用于表头
    /// </summary>
    public class RadioButtonRect : Rect, Drawing, IVoucherDrawing, IDataSource, IBoolean, IEditState, IVoucherCommon
    {
        /// <summary>
        /// Raised with null event args on each read of the DataSource property.
        /// </summary>
        public event EventHandler BeforeShowDataSource;
        private DataSource _DataSource = new DataSource();
        protected bool _enabled = true;
        /// <summary>
        /// Starts checked, so a new element draws a selected glyph.
        /// </summary>
        private bool _checked = true;
        protected AnchorStyles _anchorstyle = AnchorStyles.Left | AnchorStyles.Top;

        /// <summary>
        /// Both constructors set the foreground to MidnightBlue and subscribe the Boolean-type
        /// check to the initial data source.
        /// </summary>
        public RadioButtonRect()
        {
            this._ForeColor = Color.MidnightBlue;
            this._Type = "RadioButton";
            this._DataSource.DataSourceChanged += new EventHandler(this._DataSource_DataSourceChanged);
       }

        public RadioButtonRect(int px, int py, int width, int height, string name, string text)
            : base(px, py, width, height, name, text, "RadioButton")
        {
            this._ForeColor = Color.MidnightBlue;

            this._DataSource.DataSourceChanged += new EventHandler(this._DataSource_DataSourceChanged);
        }

        #region Drawing 成员

        //克隆对象
        public Drawing Clone()
        {
            // Fields are copied one by one; BorderSide is cloned so the two elements don't share
            // border flags.
            RadioButtonRect rect = new RadioButtonRect();            
            rect.AddHeight = this.AddHeight;            
            rect.AutoHeight = this.AutoHeight;            
            rect.BackColor = this.BackColor;            
            rect.BorderColor = this.BorderColor;            
            rect.BorderSide = (BorderSide)this.BorderSide.Clone();            
            rect.BorderWidth = this.BorderWidth;            
            // The copy gets its own unbound data field, so binding one element never rebinds the
            // other. The setter hooks the Boolean check onto it.
            rect.DataSource = new DataSource();            
            rect.Font = this.Font;            
            rect.ForeColor = this.ForeColor;            
            rect.FormatString = this.FormatString;            
            rect.Height = this.Height;            
            rect.Name = this.Name;            
            rect.Tag = Tag;            
            rect.Text = this.Text;            
            rect.TextAlign = this.TextAlign;            
            rect.Type = this.Type;            
            rect.Value = this.Value;            
            rect.Visible = this.Visible;            
            rect.Width = this.Width;
            rect.X = this.X;
            rect.Y = this.Y;
            rect.Z_Order = this.Z_Order;
            rect.AnchorStyle = this._anchorstyle;
            rect.Enabled = this.Enabled;
            // Checked is taken from the field, so the copy shows the same glyph state.
            rect.Checked = this._checked;
            return rect;
        }
        //绘制
        public override void draw(Graphics g)
        {
            SolidBrush brushBack = new SolidBrush(this._BackColor);
            SolidBrush BrushFore = new SolidBrush(this._ForeColor);
            // The border pen is built from the foreground brush, so borders take ForeColor rather
            // than BorderColor.
            Pen pen = new Pen(BrushFore, this._BorderWidth);

            g.FillRectangle(brushBack, this.x, this.y, this.w, this.h);

            if (this._BorderSide.Left)
                g.DrawLine(pen, this.x, this.y, this.x, this.y + this.h);
            if (this._BorderSide.Top)
                g.DrawLine(pen, this.x, this.y, this.x + this.w, this.y);
            if (this._BorderSide.Right)
                g.DrawLine(pen, this.x + this.w, this.y, this.x + this.w, this.y + this.h);
            if (this._BorderSide.Bottom)
                g.DrawLine(pen, this.x, this.y + this.h, this.x + this.w, this.y + this.h);

            // Checked maps to ButtonState.Checked and unchecked to Normal.
            ButtonState state;
            if (this._checked)
                state = ButtonState.Checked;
            else
                state = ButtonState.Normal;
            // The glyph is 18 by 18, two pixels in from the left and centred vertically: with h 30
            // it starts at y+6 and ends at y+24.
            ControlPaint.DrawRadioButton(g, this.x + 2, this.y + this.h / 2 - 9, 18, 18, state);

            // Text starts at x+21, right of the glyph, and is centred by its measured height: h 30
            // and text 14 high give y+15-7, so y+8. Convert.ToInt32 rounds a fractional half
            // height.
            g.DrawString(this._Text,
                this._Font,
                BrushFore, 
                new Rectangle(this.x + 21, this.y +this.h / 2-Convert.ToInt32(g.MeasureString(this._Text,this._Font).Height / 2),
                this.w-21,this.h),
                new StringFormat());
            brushBack.Dispose();
            BrushFore.Dispose();
            pen.Dispose();
        }

        /// <summary>
        /// These overrides store what they are given; BorderColor and BorderWidth also call
        /// OnPropChanged.
        /// </summary>
        [Browsable(false)]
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

        [Browsable(false)]
        public override bool LineBeginner
        {
            get { return _linebeginner; }
            set { _linebeginner = value; }
        }

        [Browsable(false)]
        public override bool AddHeight
        {
            get 
            {
                return _AddHeight;
            }
            set 
            {
                _AddHeight = value;
            }
        }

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
        public override Int32 BorderWidth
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

        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.DataSource")]
        [TypeConverter(typeof(DataSourceTypeConverter))]
        [EditorAttribute(typeof(DataSourceEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.DataSource")]
        public DataSource DataSource
        {
            // Raises BeforeShowDataSource first, then returns the field.
            get
            {
                if (this.BeforeShowDataSource != null)
                    this.BeforeShowDataSource(this, null);
                return this._DataSource;
            }
            // Moves the type-check handler from the old data source to the new one; null is
            // accepted and leaves nothing subscribed.
            set
            {
                if (this._DataSource != null)
                    this._DataSource.DataSourceChanged -= new EventHandler(this._DataSource_DataSourceChanged);
                this._DataSource = value;
                if (this._DataSource != null)
                    this._DataSource.DataSourceChanged += new EventHandler(this._DataSource_DataSourceChanged);
            }
        }

        #endregion

        #region IDataSource 成员 数据源部分采用直接属性处理

        /// <summary>
        /// Returns the field without raising BeforeShowDataSource.
        /// </summary>
        public DataSource getDataSource()
        {
            return this._DataSource;
        }

        #endregion

        #region IBoolean 成员

        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Checked")]
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Checked")]
        public bool Checked
        {
            get
            {
                return _checked;
            }
            set
            {
                _checked = value;
            }
        }
        
        #endregion
        /// <summary>
        /// Rejects fields whose type is not "Boolean": name, type and caption are cleared and a
        /// warning is shown. Either way the label is then set from the caption, so after a
        /// rejection it takes the cleared caption. Detaching first keeps the resets from
        /// re-entering this handler, and finally reattaches it.
        /// </summary>
        private void _DataSource_DataSourceChanged(object sender, EventArgs e)
        {
            this._DataSource.DataSourceChanged -= _DataSource_DataSourceChanged;
            try
            {
                if (this._DataSource.Type != "Boolean")
                {
                    this._DataSource.Name = "";
                    this._DataSource.Type = "";
                    this._DataSource.Caption = "";
                    UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.BooleanTypeNeeded", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                this.Text = this._DataSource.Caption;
            }
            finally
            {
                this._DataSource.DataSourceChanged += _DataSource_DataSourceChanged;
            }
        }
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Enabled")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Enabled")]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Data")]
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
        /// <summary>
        /// Hidden from the grid; reads and writes _enabled, the same field that backs Enabled.
        /// </summary>
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA")]
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.ReadOnly")]
        [Browsable(false)]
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
        /// Always reads false; the setter does nothing.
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
        /// Copied by Clone; the drawing code here doesn't read it.
        /// </summary>
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.AnchorStyle")]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE")]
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
