/*
 * Shows Windows Forms message boxes that all carry the same caption; they differ only in icon, and
 * every one offers a single OK button.
 */
using System.Windows.Forms;

namespace UFIDA.U8.UAP.Common
{
    /// <summary>The platform's message boxes, one per kind of message.</summary>
    public class MsgBox
    {
        /// <summary>
        /// Title of every box shown here.
        /// </summary>
        public const string Caption = "UFIDA ERP-U8 UAP";

        public static DialogResult Show(string text)
        {
            // With no buttons or icon given, MessageBox shows OK only and no icon.
            return MessageBox.Show(text, Caption);
        }

        public static DialogResult ShowInfomation(string text)
        {
            return MessageBox.Show(text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowWarning(string text)
        {
            return MessageBox.Show(text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowError(string text)
        {
            return MessageBox.Show(text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
