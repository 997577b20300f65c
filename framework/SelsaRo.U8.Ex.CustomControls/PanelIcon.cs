/*
 * A Label that shows an image above its caption at a fixed 80 by 56 size and keeps the IconPanel
 * and index it was made with; the click handler given, when not null, is attached to Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelsaRo.U8.Ex.CustomControls
{
    /// <summary>An icon of an IconPanel: an image with its caption; a click raises the handler given.</summary>
    public partial class PanelIcon : Label
    {
        private readonly IconPanel panel;
        private readonly int index;

        public PanelIcon(IconPanel panel, Image image, int index, string text, EventHandler onClick)
        {
            this.panel = panel;
            this.index = index;
            Image = image;
            Text = text;
            ImageAlign = ContentAlignment.TopCenter;
            TextAlign = ContentAlignment.BottomCenter;
            // This height is the row step IconPanel uses when it stacks and restacks icons.
            Size = new Size(80, 56);
            if (onClick != null)
                Click += onClick;
        }

        public IconPanel IconPanel
        {
            get { return panel; }
        }

        public int Index
        {
            get { return index; }
        }
    }
}
