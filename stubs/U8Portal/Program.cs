// Host stand-in for the product portal: signs in for the platform (sub-system AA) as U8Portal.exe.config says,
// then opens the tool its argument names, as the portal's menu does:
//   U8Portal.exe detector          the environment checker's dialog (COM class UFida.U8.PUB.DetectorTool.MainForm)
using System;
using System.Windows.Forms;
using SelsaRo.U8.Framework.Login.UI;
using UFida.U8.PUB.DetectorTool;

namespace U8Portal
{
	static class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			clsLogin login = new clsLogin();
			if (!login.login("AA"))
			{
				Console.Error.WriteLine(login.ErrDescript);
				return 1;
			}
			string tool = args.Length > 0 ? args[0] : "";
			switch (tool)
			{
				case "detector":
					return new MainForm().Show();
				default:
					Console.Error.WriteLine("usage: U8Portal.exe detector");
					return 2;
			}
		}
	}
}
