using System.Windows.Forms;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Ex.CustomControls
{
    /// <summary>The EX tools' message box: a resource id is shown as its text.</summary>
    public static partial class UFMessageBox
    {
        public static DialogResult ShowMessage(string message, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(ResourceHelper.GetString(message), Application.ProductName, buttons, icon);
        }
    }
}
