/*
 * Turns image-file bytes into a shown Image, both for a picture box and for a grid column, through
 * the shared ToImage conversion. Setting Data replaces the displayed image. The column decodes the
 * cell value again on every size query and paint.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SelsaRo.U8.Ex.CustomControls
{
    /// <summary>A picture held as the bytes of an image file, so it binds to an image column.</summary>
    public partial class DataPicture : PictureBox
    {
        private byte[] data;

        public byte[] Data
        {
            get { return data; }
            set
            {
                data = value;
                Image = DataGridDataPictureColumn.ToImage(value);
            }
        }
    }

    /// <summary>A grid column showing the image held in a cell (image file bytes), fitted to the cell.</summary>
    public partial class DataGridDataPictureColumn : DataGridColumnStyle
    {
        internal static Image ToImage(object value)
        {
            byte[] bytes = value as byte[];
            // Values that are not byte arrays, as well as null and empty arrays, give null, which
            // every caller treats as no picture.
            if (bytes == null || bytes.Length == 0)
                return null;
            // Bytes that do not form a readable image make Image.FromStream throw
            // ArgumentException, which becomes null here.
            try
            {
                return Image.FromStream(new MemoryStream(bytes));
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        protected override void Abort(int rowNum)
        {
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            return true;
        }

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string displayText, bool cellIsVisible)
        {
        }

        protected override int GetMinimumHeight()
        {
            return 20;
        }

        protected override int GetPreferredHeight(Graphics g, object value)
        {
            Image img = ToImage(value);
            // Row height follows the image but is capped at 100 pixels. No image gives the
            // 20-pixel minimum.
            return img == null ? 20 : Math.Min(img.Height, 100);
        }

        protected override Size GetPreferredSize(Graphics g, object value)
        {
            Image img = ToImage(value);
            return img == null ? new Size(Width, 20) : img.Size;
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
        {
            Paint(g, bounds, source, rowNum, false);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
        {
            g.FillRectangle(SystemBrushes.Window, bounds);
            Image img = ToImage(GetColumnValueAtRow(source, rowNum));
            if (img == null)
                return;
            // The scale is capped at 1 so small images keep their size and large ones shrink to
            // fit. For example, a 200x100 image in a 100x100 cell gets scale 0.5 and is drawn
            // 100x50, centred 25 pixels down.
            float scale = Math.Min((float)bounds.Width / img.Width, (float)bounds.Height / img.Height);
            int w = (int)(img.Width * Math.Min(1F, scale)), h = (int)(img.Height * Math.Min(1F, scale));
            g.DrawImage(img, bounds.X + (bounds.Width - w) / 2, bounds.Y + (bounds.Height - h) / 2, w, h);
        }
    }
}
