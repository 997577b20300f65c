using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using SelsaRo.U8.Ex.ResourceServer;
using SelsaRo.U8.Report.BaseDefinition;

namespace SelsaRo.U8.Report.Exhibition
{
	/// <summary>
	/// Prints a report: page setup, preview, print, and output to a report file. The pages are
	/// laid out again for the paper chosen.
	/// </summary>
	public class PrintComponent
	{
		private Report report;
		private readonly PrintDocument document = new PrintDocument();
		private int nextPage;

		public PrintComponent()
		{
			document.BeginPrint += new PrintEventHandler(document_BeginPrint);
			document.PrintPage += new PrintPageEventHandler(document_PrintPage);
		}

		/// <summary>
		/// A layout with the data to print; the data set's tables are named after the layout's
		/// data sources.
		/// </summary>
		public void Initialize(ISerializeServer iss, DataSet ds)
		{
			Initialize(new Report(iss, ds, null));
		}

		public void Initialize(Report report)
		{
			this.report = report;
			document.DocumentName = report.Text;
			PageSettings ps = document.DefaultPageSettings;
			ps.Landscape = report.IReport is IGeneralReport && ((IGeneralReport)report.IReport).LandScape;
			if (report.IReport is IGeneralReport && ((IGeneralReport)report.IReport).PageMargins != null)
			{
				PageMargins m = ((IGeneralReport)report.IReport).PageMargins;
				ps.Margins = new Margins(m.Left, m.Right, m.Top, m.Bottom);
			}
			Size s = report.IReport.Size;
			ps.PaperSize = new PaperSize(report.IReport.PaperKind.ToString(), s.Width, s.Height);
		}

		public Report Report
		{
			get { return report; }
		}

		public PrintDocument Document
		{
			get { return document; }
		}

		public void PageSetup()
		{
			using (PageSetupDialog dlg = new PageSetupDialog())
			{
				dlg.Document = document;
				dlg.ShowDialog();
			}
		}

		public void PrintPreview()
		{
			using (PrintPreviewDialog dlg = new PrintPreviewDialog())
			{
				dlg.Document = document;
				dlg.WindowState = FormWindowState.Maximized;
				dlg.ShowDialog();
			}
		}

		public void Print()
		{
			using (PrintDialog dlg = new PrintDialog())
			{
				dlg.Document = document;
				dlg.UseEXDialog = true;
				if (dlg.ShowDialog() == DialogResult.OK)
					document.Print();
			}
		}

		/// <summary>
		/// Saves the report, its data and layouts, to a report file the user names.
		/// </summary>
		public void OutPut()
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ReportFileFilter");
				dlg.DefaultExt = "xml";
				dlg.FileName = report.Text + ".xml";
				if (dlg.ShowDialog() == DialogResult.OK)
					ReportFile.Save(report, dlg.FileName);
			}
		}

		private void document_BeginPrint(object sender, PrintEventArgs e)
		{
			nextPage = 0;
			using (Bitmap b = new Bitmap(1, 1))
			{
				b.SetResolution(100, 100);
				using (Graphics g = Graphics.FromImage(b))
				{
					g.PageUnit = GraphicsUnit.Display;
					report.Paginate(g);
				}
			}
		}

		private void document_PrintPage(object sender, PrintPageEventArgs e)
		{
			if (report.Pages.Count == 0)
				return;
			e.Graphics.PageUnit = GraphicsUnit.Display;
			report.DrawPage(e.Graphics, nextPage);
			nextPage++;
			e.HasMorePages = nextPage < report.Pages.Count;
		}
	}
}
