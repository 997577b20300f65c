// Host stand-in for the programs that open reports, print templates and custom vouchers through the
// report server (110): it signs in as its settings say (ReportServerHost.exe.config), turns the
// sign-in into the login object those programs hand over, and makes one call of the server:
//   designer                 print templates (the designer), IReportServer.PrintTemplates
//   myreports                my reports, IReportServer.MyReports
//   report <code>            a report with its filter, IReportServer.OpenReport
//   file <report file>       a report saved to a file, IReportServer.OpenReportFromFile
//   print <category guid>    choose a print template and preview, IPrintServer
//   vouchers                 custom voucher definitions, IVoucherServer.OpenVoucherDefinition
//   menu <menu id>           a generated menu entry, IVoucherServer.MenuClick
// An error is shown as the calling program shows it, and ends the run with exit code 1.
using System;
using System.Data;
using System.Windows.Forms;
using SelsaRo.U8.Ex.ReportServer;
using SelsaRo.U8.Framework.Login.UI;

namespace ReportServerHost
{
	static class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			string job = args.Length > 0 ? args[0] : "designer";
			string arg = args.Length > 1 ? args[1] : "";
			try
			{
				clsLogin portal = new clsLogin();
				if (!portal.login("EX"))
					throw new ApplicationException(portal.ErrDescript);
				U8Login.clsLoginClass login = new U8Login.clsLoginClass();
				if (!login.ConstructLogin(Cryptography.m_userToken))
					throw new ApplicationException(login.ShareString);
				switch (job)
				{
					case "designer": new IReportServer().PrintTemplates(login); break;
					case "myreports": new IReportServer().MyReports(login); break;
					case "report": new IReportServer().OpenReport(arg, login); break;
					case "file": new IReportServer().OpenReportFromFile(arg); break;
					case "print":
						IPrintServer print = new IPrintServer();
						print.Initialize(arg, login, new DataSet());
						print.PrintPreview();
						break;
					case "vouchers": new IVoucherServer().OpenVoucherDefinition(login); break;
					case "menu": new IVoucherServer().MenuClick(login, arg); break;
					default: throw new ArgumentException(job);
				}
				return 0;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e.Message);
				MessageBox.Show(e.Message, "ReportServerHost", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return 1;
			}
		}
	}
}
