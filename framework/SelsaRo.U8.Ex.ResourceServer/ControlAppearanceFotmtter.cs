/*
 * Paints a DataGrid with the shared colours: a window-coloured background, an active-caption title
 * bar and column headers in the button colour.
 */
using System.Windows.Forms;

namespace SelsaRo.U8.Ex.ResourceServer
{
    /// <summary>Gives the EX tools' controls their common look.</summary>
    public static partial class ControlAppearanceFotmtter
    {
        public static void FormatDataGrid(DataGrid grid)
        {
            grid.BackgroundColor = SystemColor.GridBackColor;
            grid.CaptionBackColor = SystemColor.GridTitleColor;
            grid.HeaderBackColor = SystemColor.ButtonBackColor;
        }
    }
}
