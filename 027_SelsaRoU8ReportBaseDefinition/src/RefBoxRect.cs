/*
 * Defines a reference-box element that reuses the combo box element, differing in its type name
 * "RefBox" and in Clone building a RefBoxRect.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using SelsaRo.U8.Ex.CustomControls;

namespace SelsaRo.U8.Report.BaseDefinition
{
    public class RefBoxRect : ComboBoxRect
    {
        /// <summary>
        /// Sets the type name here; the other constructor hands it to the base instead.
        /// </summary>
        public RefBoxRect()
        {
            this._Type = "RefBox";
        }
        public RefBoxRect(int px, int py, int width, int height,
            string name, string text)
            : base(px, py, width, height, name, text, "RefBox")
        {
        }

        //克隆对象
        public override Drawing Clone()
        {
            // Copies the settings onto a new RefBoxRect with its own unbound DataSource and a
            // cloned BorderSide; ReadOnly is read from the inherited _readonly field.
            RefBoxRect rect = new RefBoxRect();

            rect.AddHeight = this.AddHeight;
            rect.AutoHeight = this.AutoHeight;
            rect.BackColor = this.BackColor;
            rect.BorderColor = this.BorderColor;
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
            // Overwrites the "RefBox" type set by the constructor with this element's own type.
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
            return rect;


        }
    }
}
