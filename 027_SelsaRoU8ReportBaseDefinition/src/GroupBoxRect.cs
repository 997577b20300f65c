/*
 * Defines a group-box layout element that paints a filled frame whose top edge runs through the
 * middle of the caption line, with Text drawn in a gap on that edge. The constructors give it a
 * light system background, the type "GroupBox" and a z-order of 1000. Clone copies appearance and
 * position through the public setters. The overridden properties hide layout settings from the
 * property browser; some of them store values and others discard them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using SelsaRo.U8.Ex.CustomControls;

namespace SelsaRo.U8.Report.BaseDefinition
{
    public class GroupBoxRect : Rect, Drawing, IVoucherDrawing, IVoucherCommon
    {
        /// <summary>
        /// Default top-left anchoring; it is only stored, read back and copied by Clone.
        /// </summary>
        protected AnchorStyles _anchorstyle = (AnchorStyles.Top | AnchorStyles.Left);

        #region 构造函数

        /// <summary>
        /// Both constructors set the background and a _zOrder of 1000; the parameterless one sets
        /// _Type itself, while the other passes "GroupBox" to the base constructor.
        /// </summary>
        public GroupBoxRect()
            : base()
        {
            this._BackColor = SystemColors.ControlLightLight;
            this._Type = "GroupBox";
            this._zOrder = 1000;
        }
        public GroupBoxRect(int px, int py, int width, int height, string name, string text)
            : base(px, py, width, height, name, text, "GroupBox")
        {
            this._BackColor = SystemColors.ControlLightLight;
            this._zOrder = 1000;
        }

        #endregion 构造函数

        #region 重写基类方法
        public override void draw(Graphics g)
        {
            StringFormat stringformat = new StringFormat();
            stringformat.Alignment = StringAlignment.Near;
            switch (this._TextAlign)
            {
                case ContentAlignment.MiddleLeft:
                    stringformat.Alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleRight:
                    stringformat.Alignment = StringAlignment.Far;
                    break;
                case ContentAlignment.MiddleCenter:
                    stringformat.Alignment = StringAlignment.Center;
                    break;
            }
            stringformat.LineAlignment = StringAlignment.Center;

            SolidBrush forecolor = new SolidBrush(this._ForeColor);
            SolidBrush backcolor = new SolidBrush(this._BackColor);
            Pen p = new Pen(forecolor);

            // The frame's top edge sits half a font height below y, using integer division. E.g. a
            // rounded height of 15 gives 7, so the fill starts at y + 7 and is h - 7 tall, leaving
            // the strip above the edge unpainted behind the caption's upper half.
            int fontheight = Convert.ToInt32(_Font.GetHeight(g));
            g.FillRectangle(backcolor, this.x, this.y + fontheight / 2, this.w, this.h - fontheight / 2);
            // Short stub of the top edge from x to x + 5, to the left of the caption.
            g.DrawLine(p, this.x, this.y + fontheight / 2, this.x + 5, this.y + fontheight / 2);

            SizeF strSize = new SizeF();
            strSize = g.MeasureString(this._Text, this._Font);
            // The caption box starts 1 pixel after the stub and takes the measured text size
            // rounded to whole pixels. Its top is at y, so the text straddles the top edge.
            Rectangle rt = new Rectangle(this.x + 6
                                        , this.y
                                        , Convert.ToInt32(strSize.Width)
                                        , Convert.ToInt32(strSize.Height));

            g.DrawString(this.Text
                        , this._Font
                        , forecolor
                        , rt);

            // The top edge resumes 2 pixels after the caption box ends. E.g. text 40 pixels wide
            // leaves the gap from x + 5 to x + 48 open for the caption.
            g.DrawLine(p
                        , this.x + Convert.ToInt32(strSize.Width) + 8
                        , this.y + fontheight / 2
                        , this.x + this.w
                        , this.y + fontheight / 2);
            // The left and right sides run from the lowered top edge down to y + h; the bottom
            // edge closes the frame.
            g.DrawLine(p
                        , this.x
                        , this.y + fontheight / 2
                        , this.x
                        , this.y + this.h);

            g.DrawLine(p
                       , this.x + this.w
                       , this.y + fontheight / 2
                       , this.x + this.w
                       , this.y + this.h);

            g.DrawLine(p
                      , this.x
                      , this.y + this.h
                      , this.x + this.w
                      , this.y + this.h);
            forecolor.Dispose();
            backcolor.Dispose();
            p.Dispose();
        }
        #endregion 重写基类方法    

        #region Drawing 成员
        /// <summary>
        /// Builds a new GroupBoxRect through its public setters and clones BorderSide rather than
        /// sharing it. The AddHeight and TextAlign setters discard their values, so the copy keeps
        /// its own defaults for both, while Z_Order overwrites the constructor's 1000.
        /// </summary>
        public Drawing Clone()
        {
            GroupBoxRect rect = new GroupBoxRect();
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
            return rect;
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

        /// <summary>
        /// Unlike GridRect, this class stores AutoHeight but ignores writes to AddHeight.
        /// </summary>
        [Browsable(false)]
        public override bool AutoHeight
        {
            get
            {
                return _AutoHeight;
            }
            set
            {
                _AutoHeight = value;
            }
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
            }
        }

       
        [Browsable(false)]
        public override ContentAlignment TextAlign
        {
            get
            {
                return _TextAlign;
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
                return _FormatString;
            }
            set
            {
                _FormatString = value;
            }
        }
       

        [Browsable(false)]
        public override BorderSide BorderSide
        {
            get
            {
                return _BorderSide;
            }
            set
            {
                _BorderSide = value;
            }
        }

        /// <summary>
        /// BorderColor and BorderWidth are the two setters in this class that call OnPropChanged
        /// after storing the value.
        /// </summary>
        [Browsable(false)]
        public override Color BorderColor
        {
            get
            {
                return _BorderColor;
            }
            set
            {
                _BorderColor = value;
                OnPropChanged();
            }
        }

        [Browsable(false)]
        public override int BorderWidth
        {
            get
            {
                return _BorderWidth;
            }
            set
            {
                _BorderWidth = value;
                OnPropChanged();
            }
        }


        #endregion

        #region IVoucherCommon 成员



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

        #endregion
    }
}
