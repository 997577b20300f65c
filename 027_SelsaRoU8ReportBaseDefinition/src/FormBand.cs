/*
 * FormBand is a Bound painted like a window. It has a control-colored background and a caption bar
 * spanning the full width in active-caption system colors. Its caption defaults to "Form".
 */
using System.Drawing;
using SelsaRo.U8.Ex.ResourceServer;
using System.Drawing.Design;
using System.Windows.Forms;
using SelsaRo.U8.Ex.CustomControls;
using System.ComponentModel;


namespace SelsaRo.U8.Report.BaseDefinition
{
    public class FormBand : Bound, IVoucherDrawing
    {
        /// <summary>
        /// Replaces Bound's white background and sets the caption text, since the base default
        /// constructor sets no Text.
        /// </summary>
        public FormBand()
            : base()
        {
            this._BackColor = SystemColors.Control;
            this._Text = "Form";
        }
        /// <summary>
        /// Keeps a caption that arrived non-empty through the base constructor and falls back to
        /// "Form" only when it is empty.
        /// </summary>
        public FormBand(int px, int py, int width, int height, string name, string text, string type)
            : base(px, py, width, height, name, text, type)
        {
            this._BackColor = SystemColors.Control;
            if (this._Text == string.Empty)
                this._Text = "Form";
        }

        /// <summary>
        /// Follows Bound.draw, except that the caption bar spans the full band width and uses the
        /// ActiveCaption and ActiveCaptionText system colors instead of Control and ControlText.
        /// </summary>
        public override void draw(Graphics g)
        {
            OnPrePaint();
            System.Drawing.Pen PEN = new System.Drawing.Pen(System.Drawing.SystemColors.ControlDarkDark);
            System.Drawing.SolidBrush BrushBack = new System.Drawing.SolidBrush(_BackColor);
            System.Drawing.SolidBrush BrushFore = new System.Drawing.SolidBrush(_ForeColor);
            System.Drawing.Pen PenBorder = new System.Drawing.Pen(BrushFore, _BorderWidth);

            g.FillRectangle(BrushBack, this.x + 1, this.y + 1, this.w - 1, this.h - 1);

            if (_BorderSide.Left == true)
                g.DrawLine(PenBorder, this.x, this.y, this.x, this.y + this.h);
            if (_BorderSide.Top == true)
                g.DrawLine(PenBorder, this.x, this.y, this.x + this.w, this.y);
            if (_BorderSide.Right == true)
                g.DrawLine(PenBorder, this.x + this.w, this.y, this.x + this.w, this.y + this.h);
            if (this._BorderSide.Bottom == true)
                g.DrawLine(PenBorder, this.x, this.y + this.h, this.x + this.w, this.y + this.h);
            System.Drawing.Pen PenGrip;
            if (_bShowGrid)
            {
                PenGrip = new System.Drawing.Pen(System.Drawing.Color.Black);
                PenGrip.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;

                PenGrip.DashPattern = new float[] { 1, _GridSize.Width - 1 };
                for (int i = y; i < y + h; i += _GridSize.Width)
                    g.DrawLine(PenGrip, x, i, w + x, i);
                PenGrip.Dispose();
            }
            System.Drawing.SolidBrush Brush = new System.Drawing.SolidBrush(System.Drawing.SystemColors.ActiveCaption);
            // w - 1 plus the +1 below gives a fill exactly w wide starting at x + 1, regardless of
            // the caption length.
            int textWidth = w - 1;
            g.FillRectangle(Brush, this.x + 1, this.y + 1, textWidth + 1, 20);
            g.DrawLine(PEN, new Point(this.x, this.y), new Point(this.x + this.w, this.y));


            Brush = new System.Drawing.SolidBrush(System.Drawing.SystemColors.ActiveCaptionText);
            g.DrawString(this._Text, this._Font, Brush, new Rectangle(this.x + 2, this.y, this.w, 20));
            Brush.Dispose();
            PEN.Dispose();
            BrushBack.Dispose();
            BrushFore.Dispose();
            PenBorder.Dispose();
        }

        /// <summary>
        /// Behaves like Bound.PreOutEvent, reading and writing the same _preout field.
        /// </summary>
        [Browsable(false)]
        public override string PreOutEvent
        {
            get
            {
                return _preout;
            }
            set
            {
                _preout = value;
            }
        }
    }
}
