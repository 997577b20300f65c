// Stand-in for the Infragistics appearance: colors and text alignment of a grid element.
using System.Drawing;

namespace Infragistics.Win
{
	public partial class Appearance
	{
		public Color BackColor { get; set; }
		public Color BorderColor { get; set; }
		public HAlign TextHAlign { get; set; }
	}
}
