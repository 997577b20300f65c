/*
 * Draws a report or voucher element that shows a picture whose image bytes are held as Base64 in
 * the element's Text. getRuntimeHeight and draw each decode that text into an Image and size it by
 * SizeMode. If decoding fails, the height falls back to the set height and draw shows the raw text
 * instead. The element binds to a DataSource whose change handler accepts only fields of type
 * "Image", clearing any other binding and warning the user. BackColor, ForeColor, Font,
 * AutoHeight, TextAlign and FormatString are hidden from the property grid and their setters
 * ignore values, while SizeMode, Enabled, ReadOnly and AnchorStyle stay editable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

using System.Drawing.Design;
using SelsaRo.U8.Ex.CustomControls;

namespace SelsaRo.U8.Report.BaseDefinition
{
    /// <summary>
    /// 表体和表头图片Rect
    /// </summary>
    public class PictureBoxRect : Rect, Drawing, IVoucherDrawing, IDataSource, IPicture, IEditState, IVoucherCommon
    {
        /// <summary>
        /// Backs ReadOnly; Clone copies this field directly rather than going through the property.
        /// </summary>
        protected bool _readonly;
        /// <summary>
        /// Raised with null event args on every read of the DataSource property, before the field
        /// is returned.
        /// </summary>
        public event EventHandler BeforeShowDataSource;

        /// <summary>
        /// Created with the object; the default constructor hooks the Image-type check onto this
        /// first instance.
        /// </summary>
        protected DataSource _DataSource = new DataSource();
        /// <summary>
        /// StretchImage by default, so a new element fills its whole rectangle and its runtime
        /// height equals its set height.
        /// </summary>
        protected PictureBoxSizeMode _SizeMode = PictureBoxSizeMode.StretchImage;
        protected bool _enabled = true;
        protected AnchorStyles _anchorstyle = AnchorStyles.Left | AnchorStyles.Top;

        /// <summary>
        /// Sets the element type name and subscribes the Image-type check to the initial data
        /// source.
        /// </summary>
        public PictureBoxRect()
        {
            this._Type = "PictureBox";
            this._DataSource.DataSourceChanged += new EventHandler(this._DataSource_DataSourceChanged);
        }

        /// <summary>
        /// Passes position, size, name, text and type straight through to Rect.
        /// </summary>
        public PictureBoxRect(int px, int py, int width, int height, string name, string text, string type)
            : base(px, py, width, height, name, text, type)
        {
        }

        #region Drawing 成员

        //克隆对象
        public Drawing Clone()
        {
            // Builds a fresh element and copies the settings onto it. The copy gets a new, unbound
            // DataSource, and the DataSource setter hooks the type check onto it, so rebinding one
            // element leaves the other untouched.
            PictureBoxRect rect = new PictureBoxRect();
            rect.AddHeight = this.AddHeight;
            rect.AutoHeight = this.AutoHeight;
            rect.BackColor = this.BackColor;
            rect.BorderColor = this.BorderColor;
            // BorderSide is cloned so that changing the copy's border sides does not alter this
            // element.
            rect.BorderSide = (BorderSide)this.BorderSide.Clone();
            rect.BorderWidth = this.BorderWidth;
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
            rect.ReadOnly = this._readonly;
            rect.Enabled = this.Enabled;
            rect.SizeMode = this.SizeMode;
            return rect;
        }
        public override int getRuntimeHeight(Graphics g)
        {
            // Starts from the set height h, which is the result unless a decoded image changes it.
            int tmpHeight = this.h;
            // With no image text there is nothing to measure, so the set height stands.
            if (this._Text.Length == 0)
            {
                return this.h;
            }

            try
            {
                // Text must be Base64 image data; a bad string or unreadable image throws and
                // lands in the catch, which returns h.
                byte[] Bytes = Convert.FromBase64String(this._Text);
                System.IO.Stream strTemp = new MemoryStream(Bytes);
                Image img = System.Drawing.Image.FromStream(strTemp);

                // AutoSize takes the image height plus one pixel for the border, e.g. a 40-pixel
                // image gives 41. CenterImage and Normal never grow past h: with h 30 and a
                // 40-pixel image, min(30, 41) gives 30, while a 20-pixel image gives 21.
                // StretchImage keeps h, and Zoom matches no case and keeps h from the start.
                switch (this._SizeMode)
                {
                    case PictureBoxSizeMode.AutoSize:
                        tmpHeight = img.Height + 1;
                        break;
                    case PictureBoxSizeMode.CenterImage:
                        tmpHeight = Math.Min(this.h, img.Height + 1);
                        break;
                    case PictureBoxSizeMode.Normal:
                        tmpHeight = Math.Min(this.h, img.Height + 1);
                        break;
                    case PictureBoxSizeMode.StretchImage:
                        tmpHeight = this.h;
                        break;
                }
                img.Dispose();
                strTemp.Dispose();
                return tmpHeight;
            }
            catch (Exception)
            {
                return this.h;
            }
        }
        //绘制
        public override void draw(Graphics g)
        {
            // Called before any brush is created or anything is drawn.
            this.OnPrePaint();

            SolidBrush brushBack = new SolidBrush(this._BackColor);
            SolidBrush BrushFore = new SolidBrush(this._ForeColor);
            Pen pen = new Pen(this._BorderColor, this._BorderWidth);
            // Alignment only affects the fallback text; only the three Middle alignments are
            // mapped, and every other value stays Near.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near; ;
            switch (this._TextAlign)
            {
                case ContentAlignment.MiddleLeft:
                    sf.Alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleRight:
                    sf.Alignment = StringAlignment.Far;
                    break;
                case ContentAlignment.MiddleCenter:
                    sf.Alignment = StringAlignment.Center;
                    break;
            }

            // An empty picture still paints the background and the chosen border sides, then
            // stops.
            if (this._Text.Length == 0)
            {
                g.FillRectangle(brushBack, this.x, this.y, this.w, this.h);

                if (this._BorderSide.Left)
                {
                    g.DrawLine(pen, this.x, this.y, this.x, this.y + this.h);
                }
                if (this._BorderSide.Top)
                    g.DrawLine(pen, this.x, this.y, this.x + this.w, this.y);
                if (this._BorderSide.Right)
                {
                    g.DrawLine(pen, this.x + this.w, this.y, this.x + this.w, this.y + this.h);
                }
                if (this._BorderSide.Bottom)
                    g.DrawLine(pen, this.x, this.y + this.h, this.x + this.w, this.y + this.h);
                return;
            }

            // Same decode as getRuntimeHeight; any failure goes to the catch, which draws the text
            // itself.
            try
            {
                Rectangle dst = Rectangle.Empty;
                byte[] Bytes = Convert.FromBase64String(this._Text);
                System.IO.Stream strTemp = new MemoryStream(Bytes);
                Image img = System.Drawing.Image.FromStream(strTemp);

                // Destinations sit one pixel inside the left and top border. AutoSize resizes the
                // element itself to the image plus one pixel. CenterImage example: w 100, h 50 and
                // a 60x30 image give x+21, y+11, 60 wide and 30 tall. Normal pins the image
                // top-left and crops it to w-1 by h-1. Zoom matches no case and keeps dst at
                // Rectangle.Empty.
                switch (this._SizeMode)
                {
                    case PictureBoxSizeMode.AutoSize:
                        this.w = img.Width + 1;
                        this.h = img.Height + 1;
                        dst = new Rectangle(this.x + 1, this.y + 1, this.w - 1, this.h - 1);
                        break;
                    case PictureBoxSizeMode.CenterImage:
                        dst = new Rectangle(this.x + Math.Max(this.w - img.Width, 0) / 2 + 1,
                            this.y + Math.Max(this.h - img.Height, 0) / 2 + 1, Math.Min(this.w - 1, img.Width),
                            Math.Min(this.h - 1, img.Height));
                        break;
                    case PictureBoxSizeMode.Normal:
                        dst = new Rectangle(this.x + 1, this.y + 1, Math.Min(this.w - 1, img.Width),
                            Math.Min(this.h - 1, img.Height));
                        break;
                    case PictureBoxSizeMode.StretchImage:
                        dst = new Rectangle(this.x + 1, this.y + 1, this.w - 1, this.h - 1);
                        break;
                }
                // The part of the image to copy is worked out by ImageSourceRect from the mode,
                // the image and the destination.
                Rectangle src = ImageSourceRect(this._SizeMode, img, dst);

                // Background and borders are drawn before the image, so the picture lies on top of
                // the fill.
                g.FillRectangle(brushBack, this.x, this.y, this.w, this.h);

                if (this._BorderSide.Left)
                {
                    g.DrawLine(pen, this.x, this.y, this.x, this.y + this.h);
                }
                if (this._BorderSide.Top)
                    g.DrawLine(pen, this.x, this.y, this.x + this.w, this.y);
                if (this._BorderSide.Right)
                {
                    g.DrawLine(pen, this.x + this.w, this.y, this.x + this.w, this.y + this.h);
                }
                if (this._BorderSide.Bottom)
                    g.DrawLine(pen, this.x, this.y + this.h, this.x + this.w, this.y + this.h);

                // Copies the src part of the image, measured in pixels, into dst, scaling it to
                // fit.
                g.DrawImage(img, dst, src, GraphicsUnit.Pixel);
                img.Dispose();
                strTemp.Dispose();
            }
            catch (System.Exception)
            {
                // Reached when Text isn't a decodable image: the box is painted as usual and the
                // text is written instead.
                g.FillRectangle(brushBack, this.x, this.y, this.w, this.h);

                if (this._BorderSide.Left)
                {
                    g.DrawLine(pen, this.x, this.y, this.x, this.y + this.h);
                }
                if (this._BorderSide.Top)
                    g.DrawLine(pen, this.x, this.y, this.x + this.w, this.y);
                if (this._BorderSide.Right)
                {
                    g.DrawLine(pen, this.x + this.w, this.y, this.x + this.w, this.y + this.h);
                }
                if (this._BorderSide.Bottom)
                    g.DrawLine(pen, this.x, this.y + this.h, this.x + this.w, this.y + this.h);


                // The text box is inset one pixel on each side, hence w-2 and h-2, and uses the
                // alignment chosen above.
                g.DrawString(this._Text,
                    this._Font,
                    BrushFore,
                    new Rectangle(this.x + 1, this.y + 1, this.w - 2, this.h - 2)
                    , sf);
            }

            // Reached after both the image path and the fallback path.
            pen.Dispose();
            BrushFore.Dispose();
            brushBack.Dispose();


        }

        /// <summary>
        /// Hidden from the property grid; setting it calls OnPropChanged after storing the new
        /// image text.
        /// </summary>
        [Browsable(false)]
        public override string Text
        {
            get { return this._Text; }
            set { this._Text = value; this.OnPropChanged(); }
        }

        [Browsable(false)]
        public override bool LineBeginner
        {
            get { return _linebeginner; }
            set { _linebeginner = value; }
        }

        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.DataSource")]
        [TypeConverter(typeof(DataSourceTypeConverter))]
        [EditorAttribute(typeof(DataSourceEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.DataSource")]
        public DataSource DataSource
        {
            get
            {
                if (this.BeforeShowDataSource != null)
                    this.BeforeShowDataSource(this, null);
                return this._DataSource;
            }
            set
            {
                // Assigning a new object moves the DataSourceChanged handler onto it.
                if (this._DataSource != null)
                    this._DataSource.DataSourceChanged -= _DataSource_DataSourceChanged;
                this._DataSource = value;
                if (this._DataSource != null)
                    this._DataSource.DataSourceChanged += _DataSource_DataSourceChanged;
            }
        }

        [Browsable(false)]
        public override System.Drawing.Color BackColor
        {
            get
            {
                return this._BackColor;
            }
            set
            {
            }
        }

        [Browsable(false)]
        public override Color ForeColor
        {
            get
            {
                return this._ForeColor;
            }
            set
            {
            }
        }

        [Browsable(false)]
        public override Font Font
        {
            get
            {
                return this._Font;
            }
            set
            {
            }
        }

        [Browsable(false)]
        public override bool AutoHeight
        {
            get
            {
                return this._AutoHeight;
            }
            set
            {
            }
        }

        [Browsable(false)]
        public override ContentAlignment TextAlign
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
        public override string FormatString
        {
            get
            {
                return this._FormatString;
            }
            set
            {
            }
        }

        #endregion

        #region IPicture 成员

        /// <summary>
        /// Changing the mode calls OnPropChanged; the mode decides both how draw places the image
        /// and what getRuntimeHeight returns.
        /// </summary>
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.SizeMode")]
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.SizeMode")]
        public PictureBoxSizeMode SizeMode
        {
            get
            {
                return this._SizeMode;
            }
            set
            {
                this._SizeMode = value;
                this.OnPropChanged();
            }
        }


        #endregion

        #region IDataSource 成员 数据源部分采用直接属性处理

        /// <summary>
        /// Returns the field directly, without raising BeforeShowDataSource as the property getter
        /// does.
        /// </summary>
        public DataSource getDataSource()
        {
            return this._DataSource;
        }

        #endregion

        #region IEditState 成员
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Design")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Enabled")]
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Enabled")]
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
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.ReadOnly")]
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Design")]
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.ReadOnly")]
        public bool ReadOnly
        {
            get { return _readonly; }
            set { _readonly = value; }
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
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE")]
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.AnchorStyle")]
        [LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.AnchorStyle")]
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
        #endregion

        /// <summary>
        /// Runs when the bound field changes and accepts only the "Image" type; any other binding
        /// has its name, type and caption cleared and a warning is shown. The handler is detached
        /// while it works so the resets cannot re-enter it if they raise DataSourceChanged, and
        /// finally reattaches it even if the message box throws.
        /// </summary>
        private void _DataSource_DataSourceChanged(object sender, EventArgs e)
        {
            this._DataSource.DataSourceChanged -= _DataSource_DataSourceChanged;
            try
            {
                if (this._DataSource.Type != "Image")
                {
                    this._DataSource.Name = "";
                    this._DataSource.Type = "";
                    this._DataSource.Caption = "";
                    UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.ImageTypeNeeded", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            finally
            {
                this._DataSource.DataSourceChanged += _DataSource_DataSourceChanged;
            }
        }
    }
}
