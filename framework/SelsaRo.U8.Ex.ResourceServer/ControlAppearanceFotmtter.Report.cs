/*
 * Gives a button the shared button background colour and the standard flat style.
 */
using System.Windows.Forms;

namespace SelsaRo.U8.Ex.ResourceServer
{
    public static partial class ControlAppearanceFotmtter
    {
        public static void FormatButton(Button button)
        {
            button.BackColor = SystemColor.ButtonBackColor;
            button.FlatStyle = FlatStyle.Standard;
        }
    }
}
