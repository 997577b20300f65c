/*
 * Shows a resource id's text with its placeholders filled from args, under the application's
 * product name as the caption.
 */
using System.Windows.Forms;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Ex.CustomControls
{
    public static partial class UFMessageBox
    {
        /// <summary>A resource id's text with its {0}, {1}... filled in.</summary>
        public static DialogResult ShowMessage(string message, string[] args, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(ResourceHelper.GetString(message, args), Application.ProductName, buttons, icon);
        }
    }
}
