// Host stand-in for the product portal: signs in for the platform (sub-system AA) as U8Portal.exe.config says,
// then opens the tool its argument names, as the portal's menu does:
//   U8Portal.exe detector          the environment checker's dialog (COM class UFida.U8.PUB.DetectorTool.MainForm)
//   U8Portal.exe mtc               the message center view (UFIDA.U8.Portal.MTC.Viewers.MTCView)
//   U8Portal.exe list <extension>  the general list view (UFIDA.U8.UAP.UI.Runtime.List.UI.UFGeneralListViewPart), the
//                                  menu item's extension naming the list, e.g. <UFGeneralList ListID="..."/>
using System;
using System.Windows.Forms;
using SelsaRo.U8.Framework.Login.UI;
using UFida.U8.PUB.DetectorTool;
using UFIDA.U8.Portal.Framework.MainFrames;
using UFIDA.U8.Portal.MTC.Viewers;
using UFIDA.U8.UAP.UI.Runtime.List.UI;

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
				case "mtc":
					return ShowPart(login, new MTCView());
				case "list":
					UFGeneralListViewPart list = new UFGeneralListViewPart();
					list.Extension = args.Length > 1 ? args[1] : "";
					return ShowPart(login, list);
				default:
					Console.Error.WriteLine("usage: U8Portal.exe detector | mtc | list <extension>");
					return 2;
			}
		}

		private static int ShowPart(clsLogin login, AbstractPart part)
		{
			PortalWindow window = new PortalWindow(login, part);
			try
			{
				window.ShowPart();
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine(ex.Message);
				MessageBox.Show(ex.Message, part.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return 1;
			}
			Application.Run(window);
			return 0;
		}
	}
}
