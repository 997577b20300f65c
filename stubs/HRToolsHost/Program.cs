// Host stand-in for the product's launcher of the HR implementation tool: signs in for the HR
// sub-system (HB) as the settings in HRToolsHost.exe.config say, then shows the tool window.
using System;
using System.Windows.Forms;
using SelsaRo.U8.Framework.Login.UI;
using UFIDA.U8.HR.Tools;
using UFIDA.U8.HR.Win.Common;

namespace HRToolsHost
{
    static class Program
    {
        [STAThread]
        static int Main()
        {
            clsLogin login = new clsLogin();
            if (!login.login("HB"))
            {
                Console.Error.WriteLine(login.ErrDescript);
                return 1;
            }
            WinContext.Instance(login);
            // as the launcher does: an error of a window's command is shown, and the window stays
            Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e)
            {
                MessageBox.Show(e.Exception.Message, "HR实施工具", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
            Application.Run(new BasicFrom());
            return 0;
        }
    }
}
