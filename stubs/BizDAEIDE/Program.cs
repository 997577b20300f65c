// Host stand-in for the BizDAE IDE shell: signs in for the platform (sub-system AA) as BizDAEIDE.exe.config says, then
// the IDE's login form (its last connection remembered in the program folder),
// then the IDE window, which opens the tool its argument names, as the shell's menu does:
//   BizDAEIDE.exe [explorer|test|wizard] [project]
//     explorer  the metadata explorer (tables, entities, business objects by sub-product, entity relations)
//     test      the business-object function test control
//     wizard    the report-data wizard
//   project     the project the IDE works in (only its metadata may be changed); empty when not given
using System;
using System.Threading;
using System.Windows.Forms;
using SelsaRo.U8.Framework.Login.UI;
using UFIDA.U8.UAP.IDE.BizDAE;
using UFIDA.U8.UAP.IDE.BizDAE.Controls;

namespace BizDAEIDE
{
	static class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e)
			{
				MessageBox.Show(e.Exception.Message, "BizDAE", MessageBoxButtons.OK, MessageBoxIcon.Error);
			};
			string tool = args.Length > 0 ? args[0] : "explorer";
			if (tool != "explorer" && tool != "test" && tool != "wizard")
			{
				Console.Error.WriteLine("usage: BizDAEIDE.exe [explorer|test|wizard] [project]");
				return 2;
			}
			clsLogin signIn = new clsLogin();
			if (!signIn.login("AA"))
			{
				Console.Error.WriteLine(signIn.ErrDescript);
				return 1;
			}
			LoginForm login = new LoginForm();
			login.ShowInTaskbar = true;
			if (login.ShowDialog() != DialogResult.OK)
				return 1;
			BizDAEContext context = BizDAEContext.Current;
			context.AppServer = login.ServerName;
			context.UFMetaDBConnStr = login.MetaDBConnStr;
			context.UFDataDBConnStr = login.AppDBConnStr;
			context.ProjectID = args.Length > 1 ? args[1] : "";
			context.UserID = signIn.GetLoginInfo().UserId;
			Application.Run(new IdeWindow(tool));
			return 0;
		}
	}
}
