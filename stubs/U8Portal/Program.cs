// Host stand-in for the product portal: signs in for the platform (sub-system AA) as U8Portal.exe.config says,
// then opens the tool its argument names, as the portal's menu does:
//   U8Portal.exe detector          the environment checker's dialog (COM class UFida.U8.PUB.DetectorTool.MainForm)
//   U8Portal.exe mtc               the message center view (UFIDA.U8.Portal.MTC.Viewers.MTCView)
//   U8Portal.exe list <extension>  the general list view (UFIDA.U8.UAP.UI.Runtime.List.UI.UFGeneralListViewPart), the
//                                  menu item's extension naming the list, e.g. <UFGeneralList ListID="..."/>
//   U8Portal.exe quickimport <menu> the quick import's menu item (SelsaRo.U8.Framework.QuickImport.clsImport.ShowForm,
//                                  e.g. AA010201 import settings, AA010202 import), in the portal's main (MDI) window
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
				case "quickimport":
					return ShowQuickImport(login, args.Length > 1 ? args[1] : "");
				default:
					Console.Error.WriteLine("usage: U8Portal.exe detector | mtc | list <extension> | quickimport <menu>");
					return 2;
			}
		}

		/// <summary>Opens a menu item of the quick import as the portal does: by class name, the login and the portal's
		/// main window, the MDI parent of the tool's windows, handed in.</summary>
		private static int ShowQuickImport(clsLogin login, string menuId)
		{
			Form main = new Form();
			main.IsMdiContainer = true;
			main.Text = "U8Portal";
			main.Width = 900;
			main.Height = 600;
			U8Login.clsLoginClass vbLogin = new U8Login.clsLoginClass();
			vbLogin.ConstructLogin(login.userToken);
			Type tool = Type.GetType("SelsaRo.U8.Framework.QuickImport.clsImport, SelsaRo.U8.Framework.QuickImport", true);
			main.Show();
			tool.GetMethod("ShowForm").Invoke(Activator.CreateInstance(tool), new object[] { main, vbLogin, menuId, "" });
			Application.Run(main);
			return 0;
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
