/*
 * Defines a text label layout element that adds two settings to the shared Rect ones: a
 * DataItemDrawing string and an IsTitle flag. Both are hidden from the property browser and
 * carried over by Clone. The class has no draw override, so its painting is whatever Rect
 * provides.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using SelsaRo.U8.Ex.CustomControls;

namespace SelsaRo.U8.Report.BaseDefinition
{
    public class LabelRect : Rect, Drawing, IVoucherDrawing, IVoucherCommon
    {

        /// <summary>
        /// 可设置是否是列头标签
        /// </summary>
        protected bool _IsTitle = false;

        protected AnchorStyles _anchorstyle = (AnchorStyles.Top | AnchorStyles.Left);

        /// <summary>
        /// Stored as given and copied by Clone; empty by default.
        /// </summary>
        protected string _DataItemDrawing = String.Empty;

        #region 构造函数
        /// <summary>
        /// The parameterless constructor fixes the type to "Label", while the full constructor
        /// hands the caller's type string to the base, so the same class can carry another type
        /// name.
        /// </summary>
        public LabelRect()
            : base()
        {
            this._Type = "Label";
        }
        public LabelRect(int px, int py, int width, int height, string name, string text, string type)
            : base(px, py, width, height, name, text, type)
        {
        }
        #endregion 构造函数

        #region Drawing 成员
        /// <summary>
        /// Copies the shared settings through public setters, clones BorderSide so border edits
        /// stay separate, and also carries over DataItemDrawing and IsTitle.
        /// </summary>
        public Drawing Clone()
        {
            LabelRect rect = new LabelRect();
            rect.AddHeight = AddHeight;
            rect.AutoHeight = AutoHeight;
            rect.BackColor = this.BackColor;
            rect.BorderColor = this.BorderColor;
            rect.BorderSide = (BorderSide)this.BorderSide.Clone();
            rect.BorderWidth = this.BorderWidth;
            rect.Font = this.Font;
            rect.ForeColor = this.ForeColor;
            rect.FormatString = this.FormatString;
            rect.Height = this.Height;
            rect.Name = this.Name;
            rect.Tag = this.Tag;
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
            rect.DataItemDrawing = this._DataItemDrawing;
            rect.IsTitle = this._IsTitle;
            return rect;
        }

        [Browsable(false)]
        public string DataItemDrawing
        {
            get
            {
                return _DataItemDrawing;
            }
            set
            {
                _DataItemDrawing = value;
            }
        }

        [Browsable(false)]
        public override bool LineBeginner
        {
            get
            {
                return _linebeginner;
            }
            set
            {
                _linebeginner = value;
            }
        }

        [Browsable(false)]
        public bool IsTitle
        {
            get
            {
                return _IsTitle;
            }
            set
            {
                _IsTitle = value;
            }
        }


        #endregion


        /// <summary>
        /// Anchoring is stored and copied, but nothing in this class positions by it.
        /// </summary>
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.AnchorStyle"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.AnchorStyle")]
        public virtual AnchorStyles AnchorStyle
        {
            get
            {
                return _anchorstyle;
            }
            set
            {
                _anchorstyle = value;
            }
        }
    }
}
