/*
 * Runs the Orders layout over generated order data and reads back the text each element printed,
 * page by page. Run renders against the Graphics of a small bitmap. Texts collects every printed
 * text of one named element in page order. The file tests save a run as XML with a separate layout
 * file and reopen it through the constructor that takes a Hashtable of layouts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using SelsaRo.U8.Report.BaseDefinition;
using SelsaRo.U8.Report.Exhibition;
using Xunit;

namespace Report.Tests
{
	/// <summary>Running a report: pages, group and report sums, money in words; the report file the viewer opens.</summary>
	public class ReportRunTests
	{
		/// <summary>
		/// The bitmap only supplies a Graphics; both are disposed when Run returns, and the tests
		/// read the pages only after that.
		/// </summary>
		private static SelsaRo.U8.Report.Exhibition.Report Run(ISerializeServer layout, DataSet ds)
		{
			using (Bitmap b = new Bitmap(10, 10))
			using (Graphics g = Graphics.FromImage(b))
				return new SelsaRo.U8.Report.Exhibition.Report(layout, ds, g);
		}

		private static List<string> Texts(SelsaRo.U8.Report.Exhibition.Report r, string name)
		{
			List<string> texts = new List<string>();
			foreach (ReportPage p in r.Pages)
				foreach (ReportItem i in p.Items)
					if (i.Source.Name == name)
						texts.Add(i.Drawing.Text);
			return texts;
		}

		[Fact]
		public void GroupsAreSummedAndTotalWrittenInWords()
		{
			SelsaRo.U8.Report.Exhibition.Report r = Run(Layouts.Orders(), Layouts.OrderData(40));

			Assert.Equal(40, Texts(r, "Code").Count);
			// Over 40 orders 北方实业 gets 125.5 × (2+5+…+38) = 125.5 × 260 = 32,630.00, 华东贸易 gets
			// 125.5 × 287 = 36,018.50 and 南海公司 gets 125.5 × 273 = 34,261.50.
			Assert.Equal(new[] { "32,630.00", "36,018.50", "34,261.50" }, Texts(r, "GroupAmount").ToArray());
			// 125.5 × (1+…+40) = 125.5 × 820 = 102,910.00, printed exactly once.
			Assert.Equal("102,910.00", Assert.Single(Texts(r, "TotalAmount")));
			Assert.Equal("壹拾万贰仟玖佰壹拾元整", Assert.Single(Texts(r, "TotalWords")));
		}

		[Fact]
		public void LongReportRunsOverPagesNumberedInOrder()
		{
			SelsaRo.U8.Report.Exhibition.Report r = Run(Layouts.Orders(), Layouts.OrderData(120));

			// 120 orders need more than one page, and each page must print one Page footer with
			// the numbers running 1, 2, … in order.
			Assert.True(r.Pages.Count > 1);
			List<string> numbers = Texts(r, "Page");
			Assert.Equal(r.Pages.Count, numbers.Count);
			for (int i = 0; i < numbers.Count; i++)
				Assert.Equal((i + 1).ToString(), numbers[i]);
		}

		[Fact]
		public void SavedReportFileOpensWithItsData()
		{
			string file = Path.Combine(Path.GetTempPath(), "report-tests-" + Guid.NewGuid().ToString("N") + ".xml");
			try
			{
				ReportFile.Save(Run(Layouts.Orders(), Layouts.OrderData(7)), file);
				Hashtable layouts = new Hashtable();
				// The layout is written beside the report file under the name LayoutFile gives for
				// index 0, and it is keyed here as "0".
				layouts["0"] = ISerializeServer.FromFile(ReportFile.LayoutFile(file, 0));
				DataSet ds = new DataSet();
				ds.ReadXml(file, XmlReadMode.ReadSchema);
				SelsaRo.U8.Report.Exhibition.Report r;
				using (Bitmap b = new Bitmap(10, 10))
				using (Graphics g = Graphics.FromImage(b))
					r = new SelsaRo.U8.Report.Exhibition.Report(layouts, ds, g, null, -1);
				Assert.Equal("订单汇总", r.Text);
				Assert.Equal(7, Texts(r, "Code").Count);
			}
			finally
			{
				File.Delete(file);
				// Both the data file and its layout file are deleted even when an assertion fails.
				File.Delete(ReportFile.LayoutFile(file, 0));
			}
		}

		[Fact]
		public void ReportFileWithoutItsLayoutIsRefused()
		{
			using (Bitmap b = new Bitmap(10, 10))
			using (Graphics g = Graphics.FromImage(b))
				Assert.Throws<FileNotFoundException>(() => new SelsaRo.U8.Report.Exhibition.Report(new Hashtable(), new DataSet(), g, null, -1));
		}
	}
}
