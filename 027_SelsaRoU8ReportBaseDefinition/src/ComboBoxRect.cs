/*
 * Design-time element that draws a drop-down box on a layout, reusing TextBoxRect's data binding,
 * validation and editing properties. It resets its own height each time it paints and hides
 * AutoHeight from the property grid. Unlike the base class, it stores ReferOnly, so the grid can
 * show and set that value.
 */
namespace SelsaRo.U8.Report.BaseDefinition
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SelsaRo.U8.Ex.CustomControls;

    public class ComboBoxRect : TextBoxRect
    {
        /// <summary>
        /// Backing field for ReferOnly; TextBoxRect's version discards sets and always returns
        /// false.
        /// </summary>
        protected bool _referonly;

        /// <summary>
        /// Only the type string changes here; every other default comes from TextBoxRect's
        /// parameterless constructor.
        /// </summary>
        public ComboBoxRect()
        {
            base._Type = "ComboBox";
        }

        /// <summary>
        /// The caller's type is passed on unchanged and is not forced to "ComboBox".
        /// </summary>
        public ComboBoxRect(int px, int py, int width, int height, string name, string text, string type) : base(px, py, width, height, name, text, type)
        {
        }

        /// <summary>
        /// As with TextBoxRect.Clone, the copy gets an empty DataSource. Precision and ReferOnly
        /// are not assigned, so the copy keeps the constructor's values for them.
        /// </summary>
        public override Drawing Clone()
        {
            return new ComboBoxRect { 
                AddHeight = base.AddHeight, 
                AutoHeight = base.AutoHeight, 
                BackColor = base.BackColor, 
                BorderColor = base.BorderColor, 
                BorderSide = (BorderSide) this.BorderSide.Clone(), 
                BorderWidth = base.BorderWidth, 
                DataSource = new DataSource(), 
                Font = base.Font, 
                ForeColor = base.ForeColor, 
                FormatString = base.FormatString, 
                Height = base.Height, 
                Name = base.Name, 
                Tag = base.Tag, 
                Text = base.Text, 
                TextAlign = base.TextAlign, 
                Type = base.Type, 
                Value = base.Value, 
                Visible = base.Visible, 
                Width = base.Width, 
                X = base.X, 
                Y = base.Y, 
                Z_Order = base.Z_Order, 
                AnchorStyle = this._anchorstyle, 
                ReadOnly = this._readonly, 
                Enabled = base.Enabled
            };
        }

        /// <summary>
        /// Height is set to 21 on every paint, replacing any height set elsewhere. It then draws an
        /// inset border, a white fill inset by 2 pixels, the text, and a 16x17 combo button 2
        /// pixels from the right edge and centred vertically. For example, with x=10, w=100 and
        /// h=21 the button starts at x=92 and at y+2.
        /// </summary>
        public override void draw(Graphics g)
        {
            this.Height = 0x15;
            StringFormat format = new StringFormat();
            int thickness = 2;
            ControlPaint.DrawBorder(g, new Rectangle(this.x + 1, this.y + 1, this.w - 1, this.h - 1), SystemColors.Control, thickness, ButtonBorderStyle.Inset, SystemColors.Control, thickness, ButtonBorderStyle.Inset, SystemColors.Control, thickness, ButtonBorderStyle.Inset, SystemColors.Control, thickness, ButtonBorderStyle.Inset);
            SolidBrush brush = new SolidBrush(Color.White);
            SolidBrush brush2 = new SolidBrush(this._ForeColor);
            g.FillRectangle(brush, (this.x + thickness), (this.y + thickness), (this.w - 4), (this.h - 4));
            g.DrawString(this._Text, this._Font, brush2, new Rectangle(this.x + 1, this.y + 1, this.w - 1, this.h - 1), format);
            ControlPaint.DrawComboButton(g, ((this.x + this.w) - 16) - thickness, (this.y + (this.h / 2)) - 8, 0x10, 0x11, ButtonState.Normal);
            brush2.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// Hidden from the property grid; the override only stores the value.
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

        [Browsable(true), SelsaRo.U8.Ex.CustomControls.LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Data"), SelsaRo.U8.Ex.CustomControls.LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.ReferOnly"), SelsaRo.U8.Ex.CustomControls.LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.ReferOnly")]
        public override bool ReferOnly
        {
            get
            {
                return this._referonly;
            }
            set
            {
                this._referonly = value;
            }
        }
    }
}
