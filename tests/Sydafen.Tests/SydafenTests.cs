/*
 * Tests the business rules directly, without a web host. These cover firm-status checks, error
 * lookup, sample formula calculation, report state merging, firm tree filtering, equity rates,
 * investment conflicts and search routing. The constructor puts the XML of ExceptionFile.xml and
 * FirmAuth.xml into the static contexts that CommonException and FirmAuth read. xUnit builds a new
 * instance for each test, so those statics are set before every test. Invest builds InvestData
 * from an owner, owned, share grid, and Codes reads one column back in row order for comparison.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Xml;
using SELSARO.SYDAFEN.BusinessRules;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.GenerateEliminationItem;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using Xunit;

namespace Sydafen.Tests
{
	public class SydafenTests
	{
		// Loads a settings file the way Global does at application start.
		private static string RootOf(string file)
		{
			// With no resolver, loading does not fetch external DTDs or entities named in the
			// file.
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "component", file));
			// Only the root element's markup is passed on, without the XML declaration.
			return doc.DocumentElement.OuterXml;
		}

		public SydafenTests()
		{
			CommonException.ExceptionFileContext = RootOf("ExceptionFile.xml");
			FirmAuth.FirmAuthFileContext = RootOf("FirmAuth.xml");
		}

		// Job 1: the frame checks the session's analysed firm against FirmAuth.xml; the refusal text comes from ExceptionFile.xml.
		[Fact]
		public void FrameRefusesFunctionsByFirmStatus()
		{
			// Status "0" refused for a function that needs an analysed firm and "-1" refused for
			// the report list both yield a refusal text, while an empty string means the function
			// is allowed.
			Assert.Equal("未选择分析公司", FirmAuth.GetCheckResult("ConsolidateSortList", "0"));
			Assert.Equal("非法访问报表", FirmAuth.GetCheckResult("SampleAttribList", "-1"));
			Assert.Equal("", FirmAuth.GetCheckResult("SampleAttribList", "0"));
			Assert.Equal("", FirmAuth.GetCheckResult("ConsolidateSortList", "1"));
			// Check turns the same refusal into an exception whose error number is 121.
			CommonException e = Assert.Throws<CommonException>(() => FirmAuth.Check("ConsolidateSortList", "0"));
			Assert.Equal(121, e.ErrorNumber);
		}

		[Fact]
		public void UnknownErrorNumberKeepsNumberAndThrowerText()
		{
			CommonException e = new CommonException();
			e.ErrorCause = "own cause";
			// This number has no entry in ExceptionFile.xml, so the cause set beforehand is kept
			// and XmlError still carries the number.
			e.FindErrorByNumber(424242);
			Assert.Equal("own cause", e.ErrorCause);
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(e.XmlError);
			Assert.Equal("424242", doc.DocumentElement.GetAttribute("Number"));
		}

		// Job 2: sample formulas are computed recursively, each formula from the cells and formulas it names.
		[Fact]
		public void FormulasComputeThroughOtherFormulas()
		{
			// Y1 and Z1 start empty as targets. Worked through, Y1 = 10*2-4 = 16 and then Z1 =
			// Y1+X1 = 16+10 = 26. Z1 is listed first yet needs Y1, so the recursion settles the
			// order.
			StringDictionary input = new StringDictionary();
			input.Add("X1", "10");
			input.Add("Y1", "");
			input.Add("Z1", "");
			StringDictionary formula = new StringDictionary();
			formula.Add("Z1", "Y1+X1");
			formula.Add("Y1", "X1*2-4");
			StringDictionary result = Calc.CalcFormulaRecursive(input, formula, new UserFuncCollection());
			Assert.Equal(16m, decimal.Parse(result["Y1"]));
			Assert.Equal(26m, decimal.Parse(result["Z1"]));
		}

		[Fact]
		public void BrokenFormulaGivesZero()
		{
			StringDictionary input = new StringDictionary();
			input.Add("X1", "10");
			StringDictionary formula = new StringDictionary();
			// An unclosed parenthesis cannot be evaluated; the target gets "0" instead of an
			// exception being thrown.
			formula.Add("Y1", "X1*(");
			Assert.Equal("0", Calc.CalcFormula(input, formula)["Y1"]);
		}

		// Job 3: the report state list shows every firm that should report, in state "0" until it has reported.
		[Fact]
		public void ReportStateListAddsFirmsThatHaveNotReported()
		{
			ReportFirmListData all = new ReportFirmListData();
			// Rows are code, name and two empty columns.
			all.Tables["ReportFirmList"].Rows.Add("01", "Alpha", null, null);
			all.Tables["ReportFirmList"].Rows.Add("02", "Beta", null, null);
			ReportStateData part = new ReportStateData();
			DataRow reported = part.Tables["ReportState"].NewRow();
			reported["TypeValue"] = "2008-06";
			reported["SurfaceID"] = "7";
			reported["ReportFirmCode"] = "01";
			reported["ReportFirmName"] = "Alpha";
			reported["State"] = "3";
			part.Tables["ReportState"].Rows.Add(reported);

			// AddTo keeps the reported row and adds one for each listed firm missing from it, with
			// State "0" and the period passed in as TypeValue.
			ReportStateData merged = CompareData.AddTo(all, part, "2008-06");
			DataRow[] beta = merged.Tables["ReportState"].Select("ReportFirmCode='02'");
			Assert.Single(beta);
			Assert.Equal("0", beta[0]["State"].ToString());
			Assert.Equal("2008-06", beta[0]["TypeValue"]);
			Assert.Equal("3", merged.Tables["ReportState"].Select("ReportFirmCode='01'")[0]["State"].ToString());
		}

		[Fact]
		public void FirmListStateMarksKeptAddedAndDroppedFirms()
		{
			ReportFirmListData all = new ReportFirmListData();
			all.Tables["ReportFirmList"].Rows.Add("01", "Alpha", null, null);
			all.Tables["ReportFirmList"].Rows.Add("02", "Beta", null, null);
			ReportFirmListData ready = new ReportFirmListData();
			ready.Tables["ReportFirmList"].Rows.Add("02", "Beta", null, null);
			ready.Tables["ReportFirmList"].Rows.Add("03", "Gamma", null, null);

			// A firm only in the full list gets "A", a firm in both gets "C", and a firm only in
			// the ready list gets "D".
			DataTable result = CompareData.SetFirmState(all, ready).Tables["ReportFirmList"];
			Assert.Equal("A", result.Select("ReportFirmCode='01'")[0]["State"]);
			Assert.Equal("C", result.Select("ReportFirmCode='02'")[0]["State"]);
			Assert.Equal("D", result.Select("ReportFirmCode='03'")[0]["State"]);
		}

		// Job 4: a firm structure tree keeps only the firms of a company selection, whatever the case of their codes.
		[Fact]
		public void FirmTreeKeepsOnlySelectedFirms()
		{
			FirmSortData tree = new FirmSortData();
			// The tree codes differ in case from the company codes ("A01" against "a01"), and
			// "B01" has no company at all.
			foreach (string code in new string[] { "A01", "a02", "B01" })
			{
				DataRow row = tree.Tables["FirmSort"].NewRow();
				row["NodeCode"] = code;
				tree.Tables["FirmSort"].Rows.Add(row);
			}
			FirmData firms = new FirmData();
			firms.Tables["Company"].Rows.Add("a01", "A one", "A one ltd");
			firms.Tables["Company"].Rows.Add("A02", "A two", "A two ltd");

			FirmSortData kept = new FirmSort("server=127.0.0.1").GetNodeInList(tree, firms, "cComCode");
			// The kept rows stay in tree order with the tree's own spelling of each code.
			Assert.Equal(new[] { "A01", "a02" }, Codes(kept.Tables["FirmSort"], "NodeCode"));
		}

		// Job 5: the equity rate of a son firm adds the father's direct share and the shares held through other son firms.
		[Fact]
		public void EquityRateCountsIndirectHoldings()
		{
			// Worked through: A is P's direct 0.6. B is the direct 0.1 plus 0.6*0.5 = 0.3 through
			// A, giving 0.4. X's 0.3 is not counted, since X is neither the father nor a listed
			// son.
			InvestData invest = Invest(new object[,] { { "P", "A", 0.6m }, { "A", "B", 0.5m }, { "P", "B", 0.1m }, { "X", "B", 0.3m } });
			DataTable sons = new FirmSortData().Tables["FirmSort"];
			// The son's code and name sit in the fifth and sixth columns.
			sons.Rows.Add(null, null, null, null, "A", "A ltd");
			sons.Rows.Add(null, null, null, null, "B", "B ltd");

			DataTable rates = new EliminationArithmatic("server=127.0.0.1").ComputingEquivalentShareProportion(invest, "P", "Parent", sons).Tables["RESTable"];
			Assert.Equal(0.6m, (decimal)rates.Select("OtherFirmCode='A'")[0]["ShareProportion"]);
			Assert.Equal(0.4m, (decimal)rates.Select("OtherFirmCode='B'")[0]["ShareProportion"]);
		}

		// Job 6: new investment relations are refused when they close an ownership loop or hold more than all of a firm.
		[Fact]
		public void InvestmentLoopIsReportedWithItsRoute()
		{
			// A owns B and B owns C, so adding C owning A closes the loop A->B->C->A.
			InvestData exist = Invest(new object[,] { { "A", "B", 0.5m }, { "B", "C", 0.6m } });
			InvestData added = Invest(new object[,] { { "C", "A", 0.3m } });

			LoopArithmatic loops = new LoopArithmatic("server=127.0.0.1");
			ArrayList conflicts = loops.HasInvestLoop(added, exist);
			// The second entry is the conflict type. The message names each hop of the route as
			// "owner name->owned name", which is why Invest builds names as the code plus " name".
			Assert.Equal(3, conflicts.Count);
			Assert.Equal(LoopArithmatic.ConflictType.Loop, conflicts[1]);
			string message = loops.GetErrorMsg(conflicts);
			Assert.Contains("C name->A name", message);
			Assert.Contains("A name->B name", message);
			Assert.Contains("B name->C name", message);
		}

		[Fact]
		public void HoldingsAboveWholeFirmAreExcess()
		{
			// C would be held 0.6+0.5 = 1.1, more than the whole firm. D->E at 0.2 is harmless,
			// and the first entry is B's row.
			InvestData exist = Invest(new object[,] { { "A", "C", 0.6m } });
			InvestData added = Invest(new object[,] { { "B", "C", 0.5m }, { "D", "E", 0.2m } });

			ArrayList conflicts = new LoopArithmatic("server=127.0.0.1").HasInvestLoop(added, exist);
			Assert.Equal(3, conflicts.Count);
			Assert.Equal("B", ((DataRow)conflicts[0])["SelfFirmCode"]);
			Assert.Equal(LoopArithmatic.ConflictType.Excess, conflicts[1]);
			// Checking does not add the new relations to the existing data.
			Assert.Equal(1, exist.Tables["Invest"].Rows.Count);
		}

		[Fact]
		public void EmptyNewInvestmentsAreAnError()
		{
			// An empty set of new relations throws instead of returning an empty list.
			Assert.Throws<CommonException>(() => new LoopArithmatic("server=127.0.0.1").HasInvestLoop(new InvestData(), new InvestData()));
		}

		// Job 7: index searches are routed to the data layer by what they are classified by.
		[Fact]
		public void IndexSearchesRouteByClassification()
		{
			IndexSearches searches = new IndexSearches("server=127.0.0.1");
			// Each classification maps to its own operate type code, "1" to "3".
			Assert.Equal("1", searches.GetAccessOperateType(SearchesTypeEnum.IndexSearchesTypeEnum.ByFirmSortXTimeYIndex));
			Assert.Equal("2", searches.GetAccessOperateType(SearchesTypeEnum.IndexSearchesTypeEnum.ByIndexXFirmYTime));
			Assert.Equal("3", searches.GetAccessOperateType(SearchesTypeEnum.IndexSearchesTypeEnum.ByTimeXIndexYFirm));
		}

		/// <summary>
		/// Names are built from codes plus " name" so messages can be matched without a firm table.
		/// </summary>
		private static InvestData Invest(object[,] rows)
		{
			InvestData data = new InvestData();
			for (int i = 0; i < rows.GetLength(0); i++)
			{
				DataRow row = data.Tables["Invest"].NewRow();
				row["SelfFirmCode"] = rows[i, 0];
				row["SelfFirmName"] = rows[i, 0] + " name";
				row["OtherFirmCode"] = rows[i, 1];
				row["OtherFirmName"] = rows[i, 1] + " name";
				row["InvestShare"] = rows[i, 2];
				data.Tables["Invest"].Rows.Add(row);
			}
			return data;
		}

		private static string[] Codes(DataTable table, string column)
		{
			string[] codes = new string[table.Rows.Count];
			for (int i = 0; i < codes.Length; i++)
				codes[i] = table.Rows[i][column].ToString();
			return codes;
		}
	}
}
