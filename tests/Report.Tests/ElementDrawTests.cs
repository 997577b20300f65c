/*
 * Paints a label and an image element onto a 100×60 bitmap, each with a black fore colour and a
 * red left border only. It checks that the pixel at (10, 20) takes the red border colour.
 */
using System.Drawing;
using SelsaRo.U8.Report.BaseDefinition;
using Xunit;

namespace Report.Tests
{
	/// <summary>027: how a layout element paints itself.</summary>
	public class ElementDrawTests
	{
		private static Color LeftBorder(Rect element)
		{
			element.ForeColor = Color.Black;
			element.BorderColor = Color.Red;
			element.BorderSide.Left = true;
			using (Bitmap bmp = new Bitmap(100, 60))
			{
				using (Graphics g = Graphics.FromImage(bmp))
				{
					element.draw(g);
				}
				return bmp.GetPixel(10, 20);
			}
		}

		[Fact]
		public void BordersTakeTheBorderColor()
		{
			Assert.Equal(Color.Red.ToArgb(), LeftBorder(new LabelRect(10, 10, 60, 30, "lblTitle", "Title", "Label")).ToArgb());
			Assert.Equal(Color.Red.ToArgb(), LeftBorder(new ImageRect(10, 10, 60, 30, "imgLogo", "", "Image")).ToArgb());
		}
	}
}
