/*
 * Builds, in memory, the two layouts that the report, designer and voucher tests share, plus order
 * data to run against them. Orders stacks six bands down the page, and each element names its band
 * through Parent; the sums read the Amount column. Voucher places form controls and a two-column
 * grid. Every call builds new objects, so a test may change what it gets.
 */
using System;
using System.Data;
using System.Drawing;
using SelsaRo.U8.Report.BaseDefinition;

namespace Report.Tests
{
	/// <summary>Layouts and data the tests work on: a print template of orders and a voucher form.</summary>
	internal static class Layouts
	{
		/// <summary>Orders grouped by customer: title, group header, detail, group and report sums, page numbers.</summary>
		public static ISerializeServer Orders()
		{
			ISerializeServer iss = new ISerializeServer();
			GeneralReport gr = new GeneralReport();
			gr.Type = WindowType.PrintTemplate;
			gr.Name = "Orders";
			gr.Text = "订单汇总";
			gr.DataSource = new DataSource("Orders");
			gr.Guid = Guid.NewGuid();
			iss.IReport = gr;
			// Every band spans the page width of the report as it stands right after construction.
			int w = gr.Size.Width;
			// The bands are stacked with no gaps: each Y is the previous Y plus its height, e.g.
			// 0+50=50, 50+30=80, 80+24=104, 104+28=132, 132+50=182.
			iss.Drawings.Add(new Bound(0, 0, w, 50, "PageHeader", "PageHeader", "PageHeader"));
			iss.Drawings.Add(new Bound(0, 50, w, 30, "GroupHeader", "GroupHeader-1", "GroupHeader"));
			iss.Drawings.Add(new Bound(0, 80, w, 24, "DetailBand", "DetailBand", "DetailBand"));
			iss.Drawings.Add(new Bound(0, 104, w, 28, "GroupSummary", "GroupSummary-1", "GroupSummary"));
			iss.Drawings.Add(new Bound(0, 132, w, 50, "ReportSummary", "ReportSummary", "ReportSummary"));
			iss.Drawings.Add(new Bound(0, 182, w, 30, "PageFooter", "PageFooter", "PageFooter"));
			SideLabelRect title = new SideLabelRect(250, 12, 300, 30, "Title", "订单汇总表", "SideLabel");
			title.Parent = "PageHeader";
			iss.Drawings.Add(title);
			// The customer group field sits at y 55, inside the group header band (50–80).
			GroupObjectRect grp = new GroupObjectRect(20, 55, 200, 22, "Customer", "Customer", "GroupObject");
			grp.DataSource = new DataSource("Customer", "客户", "String");
			grp.Parent = "GroupHeader";
			iss.Drawings.Add(grp);
			// Each entry is the name, the X position and the data type; all three detail fields
			// sit at y 82 inside the detail band (80–104) and are 110 wide.
			string[][] cols = { new[] { "Code", "20", "String" }, new[] { "Qty", "300", "Int" }, new[] { "Amount", "420", "Money" } };
			foreach (string[] c in cols)
			{
				DBTextRect t = new DBTextRect(int.Parse(c[1]), 82, 110, 20, c[0], c[0], "DBText");
				t.DataSource = new DataSource(c[0], c[0], c[2]);
				t.Parent = "DetailBand";
				// Only Amount gets N2, two decimals with group separators, in line with figures
				// such as 32,630.00 that the run tests expect.
				if (c[0] == "Amount")
					t.FormatString = "N2";
				iss.Drawings.Add(t);
			}
			// The group sum sits at y 108 in GroupSummary (104–132); the two report totals sit at
			// y 136 and 158 in ReportSummary (132–182).
			iss.Drawings.Add(Sum("GroupAmount", 108, "GroupSummary", FuncExpression.Sum));
			iss.Drawings.Add(Sum("TotalAmount", 136, "ReportSummary", FuncExpression.Sum));
			iss.Drawings.Add(Sum("TotalWords", 158, "ReportSummary", FuncExpression.ConvertSumMoneyToChineseFormat));
			ExpressionRect page = new ExpressionRect(600, 186, 60, 20, "Page", "", "Expression");
			page.FuncExpression = FuncExpression.PageIndex;
			page.Parent = "PageFooter";
			iss.Drawings.Add(page);
			return iss;
		}

		/// <summary>
		/// Builds a 300-wide expression at x 420, below the Amount column. It applies f to Amount
		/// with format N2 and belongs to the given band.
		/// </summary>
		private static ExpressionRect Sum(string name, int y, string band, FuncExpression f)
		{
			ExpressionRect e = new ExpressionRect(420, y, 300, 20, name, "", "Expression");
			e.FuncExpression = f;
			e.UnitColumn = new DataSource("Amount");
			e.FormatString = "N2";
			e.Parent = band;
			return e;
		}

		/// <summary>n orders of three customers, order i for 125.50 * (i + 1).</summary>
		public static DataSet OrderData(int n)
		{
			DataSet ds = new DataSet();
			DataTable t = ds.Tables.Add("Orders");
			t.Columns.Add("Code");
			t.Columns.Add("Customer");
			t.Columns.Add("Qty", typeof(int));
			t.Columns.Add("Amount", typeof(decimal));
			string[] cust = { "华东贸易", "北方实业", "南海公司" };
			for (int i = 0; i < n; i++)
				t.Rows.Add("SO" + (1000 + i), cust[i % 3], 10 + i, 125.5m * (i + 1));
			return ds;
		}

		/// <summary>A voucher form: a label and a text box, a group box holding a check box, a grid of two columns.</summary>
		public static ISerializeServer Voucher()
		{
			ISerializeServer iss = new ISerializeServer();
			Voucher gr = new Voucher();
			gr.Name = "Order";
			gr.Text = "订单";
			gr.DataSource = new DataSource("EX_Order");
			iss.IReport = gr;
			iss.Drawings.Add(new LabelRect(10, 10, 80, 21, "lblCode", "单号", "Label"));
			TextBoxRect code = new TextBoxRect(100, 10, 150, 21, "txtCode", "", "TextBox");
			code.DataSource = new DataSource("cCode", "单号", "String");
			iss.Drawings.Add(code);
			// The group box covers x 10–310 and y 40–120, so the check box at (20, 60) lies inside
			// it, and VoucherControlsTests expects that to make the check box its child.
			iss.Drawings.Add(new GroupBoxRect(10, 40, 300, 80, "grpState", "状态"));
			iss.Drawings.Add(new CheckBoxRect(20, 60, 100, 21, "chkClosed", "关闭"));
			GridRect grid = new GridRect(10, 130, 400, 150, "gridBody", "明细");
			grid.DataSource = new DataSource("EX_OrderBody");
			Column inv = new Column("cInvCode");
			inv.Caption = "存货";
			inv.MapName = new DataSource("cInvCode", "存货", "String");
			// The widths 120 and 80 are what the file and control tests later read back.
			inv.SetWidth(120);
			grid.Columns.Add(inv);
			Column qty = new Column("iQuantity");
			qty.Caption = "数量";
			qty.MapName = new DataSource("iQuantity", "数量", "Decimal");
			qty.SetWidth(80);
			grid.Columns.Add(qty);
			iss.Drawings.Add(grid);
			return iss;
		}
	}
}
