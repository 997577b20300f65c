using System.Drawing;
using System.Windows.Forms;

namespace SelsaRo.U8.Ex.CustomControls
{
    /// <summary>A group box drawn as its caption and one line under it.</summary>
    public partial class LineOnlyGroupBox : GroupBox
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            SizeF size = e.Graphics.MeasureString(Text, Font);
            int y = (int)(size.Height / 2);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(0, 0), ForeColor);
            e.Graphics.DrawLine(SystemPens.ControlDark, (int)size.Width + 2, y, Width, y);
        }
    }
}
