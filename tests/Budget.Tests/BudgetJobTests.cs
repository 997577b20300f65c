/*
 * Runs budget facades, rules and access classes as the pages start them, each with a LoginData
 * from SignedIn whose account connection points at 127.0.0.1. Each database-bound job is therefore
 * expected to end in a SqlException, or in an "Err:" string from the over-budget facade. ReadsOnly
 * reads the stack trace of such an exception to show that a check opened its connection through
 * TransactionWrapper without beginning a transaction. The other tests feed DataSets held in memory
 * to merging, default-formula, style-note, query-condition and tree-building steps, then check the
 * rows or nodes those steps leave behind.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Web.UI.WebControls;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.BO.MakingData;
using SELSARO.U8.Budget.Facade;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Web.Common;
using Xunit;
using RegulateData = SELSARO.U8.Budget.Common.Data.RegulateData;

namespace Budget.Tests
{
    // The budget jobs as the pages start them: facade, rules, data access, up to the account
    // database the sign-in names (pointed at this machine, where no SQL Server runs).
    public class BudgetJobTests
    {
        private static LoginData SignedIn()
        {
            var login = new LoginData();
            login.AccountID = "001";
            login.YearID = "2024";
            // Connect Timeout=1 limits each failed connection attempt to about a second, so the
            // database-bound tests fail quickly.
            login.AccountDatabaseConnectionString =
                "server=127.0.0.1;database=UFDATA_001_2024;user id=sa;password=;Connect Timeout=1";
            return login;
        }

        [Fact]
        public void OpeningABudgetFormReadsItFromTheAccountDatabase()
        {
            Assert.ThrowsAny<SqlException>(() => new FormFacade(SignedIn()).GetForm("0101"));
        }

        [Fact]
        public void SubmittingBudgetDataFirstChecksItIsCalculated()
        {
            using (var rules = new MakingSubmitRules(SignedIn()))
                Assert.ThrowsAny<SqlException>(() => rules.SubmitBudget("01", "0101", "01", "timeStamp", "demo"));
        }

        [Fact]
        public void OverBudgetVouchersNeedTheControlledAccountFromTheDatabase()
        {
            // the page shows the facade's "Err:" answer: the controlled account is read first
            string list = new OverBudgetFacade(SignedIn()).GetVoucherList("001", "GL");
            // GetVoucherList reports the failure in its return value rather than throwing, so the
            // test checks the Err: prefix.
            Assert.StartsWith("Err:", list);
        }

        [Fact]
        public void SummaryStylesAreListedFromTheAccountDatabase()
        {
            Assert.ThrowsAny<SqlException>(() => new SynFacade(SignedIn()).SelectAll());
        }

        private static Archive FreeNamedArchive()
        {
            // The same archive, with key Proj01, feeds both the save through the facade and the
            // name check through CustomArchiveAccess.
            var archive = new Archive();
            archive.Key = "Proj01";
            archive.Name = "项目档案";
            return archive;
        }

        [Fact]
        public void ACustomArchiveUnderAFreeNameIsSavedToTheAccountDatabase()
        {
            Assert.ThrowsAny<SqlException>(() => new CustomArchiveFacade(SignedIn()).SaveArchive(FreeNamedArchive().GetXml()));
        }

        // A check only reads: it opens the connection of the rules' transaction wrapper and
        // begins no transaction of its own before it answers.
        private static void ReadsOnly(SqlException ex)
        {
            // The stack trace is the only evidence used here. The failure must come from inside
            // TransactionWrapper.Open, and Begin must not appear anywhere on that path.
            Assert.Contains("TransactionWrapper.Open", ex.StackTrace);
            Assert.DoesNotContain("TransactionWrapper.Begin", ex.StackTrace);
        }

        [Fact]
        public void TheArchiveNameCheckOnlyReads()
        {
            // as the save handlers' CheckArchiveName calls it, in the rules' transaction
            LoginData login = SignedIn();
            // The wrapper is built from the account connection string and null, and only the
            // connection it opens is checked below.
            var access = new CustomArchiveAccess(login, new TransactionWrapper(login.AccountDatabaseConnectionString, null));
            ReadsOnly(Assert.ThrowsAny<SqlException>(() => access.IsArchiveNameUsedByOther(FreeNamedArchive())));
        }

        private static RegulateData RegulateBill()
        {
            // The head row has an empty cBillCode, form 0101, version 01 and organ 01. The single
            // content row moves item 6601, target 1121001, department 01, period 1 from 100 to
            // 120.
            var bill = new RegulateData();
            DataRow head = bill.Tables[RegulateData.InfoTable].NewRow();
            head["cBillCode"] = "";
            head["cFormCode"] = "0101";
            head["cVersionCode"] = "01";
            head["cOrganCode"] = "01";
            bill.Tables[RegulateData.InfoTable].Rows.Add(head);
            DataTable content = bill.Tables[RegulateData.ContentTable];
            // Columns.Add throws on a duplicate name, so the content table must start without
            // these columns. The values in Rows.Add below follow this column order, with iPeriod,
            // fOldValue and fNewValue last.
            foreach (string column in new[] { "cBillCode", "cItemCode", "cTargetCode", "cCaliberKey1", "cCaliberCode1", "cCaliberKey2", "cCaliberCode2", "cCaliberKey3", "cCaliberCode3" })
                content.Columns.Add(column, typeof(string));
            content.Columns.Add("iPeriod", typeof(short));
            content.Columns.Add("fOldValue", typeof(decimal));
            content.Columns.Add("fNewValue", typeof(decimal));
            content.Rows.Add("", "6601", "1121001", "cDepCode", "01", "", "", "", "", (short)1, 100m, 120m);
            return bill;
        }

        [Fact]
        public void ARegulateBillIsSavedAfterTheAuditRightsAreReadFromTheAccountDatabase()
        {
            Assert.ThrowsAny<SqlException>(() => new RegulateRules(SignedIn()).InsertRegulateForm(RegulateBill()));
        }

        [Fact]
        public void TheRegulateUniquenessCheckReadsAndGivesEachRowTheBillColumnsTheRulesRead()
        {
            // the rows as InsertRegulateForm flattens them: the bill's body with its form, version and organ
            RegulateData bill = RegulateBill();
            // Copy leaves the bill's own content table untouched, while the head's form, version
            // and organ are written onto the single copied row.
            DataTable rows = bill.Tables[RegulateData.ContentTable].Copy();
            foreach (string column in new[] { "cFormCode", "cVersionCode", "cOrganCode" })
            {
                rows.Columns.Add(column, typeof(string));
                rows.Rows[0][column] = bill.Tables[RegulateData.InfoTable].Rows[0][column];
            }
            LoginData login = SignedIn();
            ReadsOnly(Assert.ThrowsAny<SqlException>(() => new RegulateAccess(login.AccountDatabaseConnectionString).IsUniqueData(rows, true)));
            // This column is checked after the failure, so IsUniqueData has added cBillCode2 to
            // the table passed in before it reaches the database.
            Assert.True(rows.Columns.Contains("cBillCode2"));
        }

        [Fact]
        public void TheOverBudgetQueryAndTheAuditRecordCheckReadTheRecordsOfTheirVoucher()
        {
            // as the over-budget facade asks for the records of a voucher it shows as a query
            var voucher = new CtrlAuditInfo();
            voucher.AccountId = "001";
            voucher.SysId = "GL";
            voucher.PKID = "1001";
            var rules = new CtrlAuditInfoRules(SignedIn());
            SqlException ex = Assert.ThrowsAny<SqlException>(() => rules.GetCtrlAuditInfos(voucher));
            // The query must fail inside CtrlAuditInfoAccess.GetCtrlAuditInfos, while Contains
            // must fail in a plain read through TransactionWrapper.Open.
            Assert.Contains("CtrlAuditInfoAccess.GetCtrlAuditInfos", ex.StackTrace);
            ReadsOnly(Assert.ThrowsAny<SqlException>(() => rules.Contains(voucher)));
        }

        private static void Row(BudgetData data, string item, object p1, object p2)
        {
            var row = data.BG_FormBGDatas.NewRow();
            row["cItemCode"] = item;
            row["cTargetCode"] = "1121001";
            row["fPeriod1"] = p1;
            row["fPeriod2"] = p2;
            data.BG_FormBGDatas.Rows.Add(row);
        }

        [Fact]
        public void BudgetRowsOfOneCellAreMergedLastValueWinning()
        {
            var data = new BudgetData();
            Row(data, "6601", 5m, 1m);
            Row(data, "6601", 7m, DBNull.Value);
            Row(data, "6602", 9m, DBNull.Value);
            // The two 6601 rows with target 1121001 merge into one row. fPeriod1 takes the later
            // value 7, and fPeriod2 keeps 1 because the later row's DBNull does not overwrite it.
            // The 6602 row stays as the second row.
            new MakingListRules(SignedIn()).MergerBudgetDatas(data);
            Assert.Equal(2, data.BG_FormBGDatas.Rows.Count);
            Assert.Equal(7m, Convert.ToDecimal(data.BG_FormBGDatas.Rows[0]["fPeriod1"]));
            Assert.Equal(1m, Convert.ToDecimal(data.BG_FormBGDatas.Rows[0]["fPeriod2"]));
        }

        private static void Balance(SELSARO.U8.Budget.Common.Data.BudgetData data, string target, decimal p1, decimal p2)
        {
            DataRow row = data.Tables[0].NewRow();
            row["cItemCode"] = "6601";
            row["cTargetCode"] = target;
            row["cVersionCode"] = "01";
            row["fPeriod1"] = p1;
            row["fPeriod2"] = p2;
            data.Tables[0].Rows.Add(row);
        }

        [Fact]
        public void TheDefaultFormulaCarriesOpeningChangeCumulativeAndClosingOverThePeriods()
        {
            // as FormulaRules hands the item's targets on its forms to the data layer
            var data = new SELSARO.U8.Budget.Common.Data.BudgetData();
            Balance(data, "1114", 100m, 0m);
            Balance(data, "1124", 10m, 20m);
            // The targets are in the order opening, change, cumulative, closing. Only 1114 and
            // 1124 rows exist before the call, so the 1134 and 1144 rows read below are created by
            // CalcDefaultFormula.
            var targets = new ArrayList { "1114", "1124", "1134", "1144" };
            Assert.True(new FormulaAccess(SignedIn().AccountDatabaseConnectionString).CalcDefaultFormula(targets, ref data, "6601", "01"));
            Func<string, int, decimal> value = (target, period) =>
                Convert.ToDecimal(data.Tables[0].Select("cTargetCode='" + target + "'")[0]["fPeriod" + period]);
            // Period 1: opening 100 plus change 10 gives closing 110. Period 2 opens at that 110,
            // change 20 gives closing 130, and the cumulative change is 10 + 20 = 30.
            Assert.Equal(110m, value("1144", 1));
            Assert.Equal(110m, value("1114", 2));
            Assert.Equal(130m, value("1144", 2));
            Assert.Equal(30m, value("1134", 2));
        }

        [Fact]
        public void AFormsRowAndColumnConstitutionsAreReadFromItsStyleNotes()
        {
            // the cell notes as the style reader hands them to FormCommonRules: ItemGroup nodes with their Pos
            var row = new System.Xml.XmlDocument();
            // The row note gives project 6601 in group 01 with Dept archive 0101 at position 3.
            // The column note gives target 1121001 with period 2 at position 4.
            row.LoadXml("<root><ItemGroup><Project Code=\"6601\" Name=\"差旅\" Group=\"01\"/><Archive Code=\"0101\" Key=\"Dept\"/><Pos>3</Pos></ItemGroup></root>");
            var col = new System.Xml.XmlDocument();
            col.LoadXml("<root><ItemGroup><Target Code=\"1121001\" Type=\"指标\"/><Period Value=\"2\"/><Pos>4</Pos></ItemGroup></root>");
            var form = new Form();
            // Dept is the form's first caliber key, which is why the archive code 0101 ends up in
            // cCaliberCode1.
            form.CaliberKeys.Add("Dept");
            LoginData login = SignedIn();
            CoordinateConstituteTable table = new ConstituteConvertAccess(login, new TransactionWrapper(login.AccountDatabaseConnectionString, null))
                .GetCoordinateConstitute(form, new ArrayList { row }, new ArrayList { col });
            // Each note yields one row, in the order row then column, and the row from the column
            // note carries iDirection 1.
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("6601", table.Rows[0]["cItemCode"]);
            Assert.Equal("01", table.Rows[0]["cItemGroup"]);
            Assert.Equal("0101", table.Rows[0]["cCaliberCode1"]);
            Assert.Equal(3, Convert.ToInt32(table.Rows[0]["iPosition"]));
            Assert.Equal(1, Convert.ToInt32(table.Rows[1]["iDirection"]));
            Assert.Equal("1121001", table.Rows[1]["cTargetCode"]);
            Assert.Equal(2, Convert.ToInt32(table.Rows[1]["iPeriod"]));
        }

        private static void Cell(BudgetDataCell cells, string item, string value)
        {
            DataRow row = cells.Tables[0].NewRow();
            row["cItemCode"] = item;
            row["cTargetCode"] = "1121";
            row["fPeriod"] = value;
            cells.Tables[0].Rows.Add(row);
        }

        [Fact]
        public void AQueryConditionComparesTheNumbersOfTheComputedCells()
        {
            // as GetQueryFormData runs the condition the query form facade built on the computed cells
            var cells = new BudgetDataCell();
            Cell(cells, "6601", "120.5");
            Cell(cells, "6601", "80");
            Cell(cells, "6602", "300");
            // DealConditionExpression gives the cells a numeric fPeriodNumber taken from their
            // fPeriod text. The condition then compares 120.5 and 80 as numbers, and the 6602 row
            // fails the item filter, so only 120.5 is selected.
            new MakingServiceAccess(SignedIn(), null).DealConditionExpression(cells.Tables[0]);
            DataRow[] rows = cells.Tables[0].Select("(( cItemCode = '6601' and cTargetCode = '1121' and fPeriodNumber> 100 ) )");
            Assert.Single(rows);
            Assert.Equal("120.5", rows[0]["fPeriod"]);
        }

        private static Genre Genre(string code, string name)
        {
            var genre = new Genre();
            genre.GenreCode = code;
            genre.GenreName = name;
            return genre;
        }

        [Fact]
        public void GenresHangUnderTheirParentCodeInTheFormTree()
        {
            var rule = new CodeRule();
            // Under code rule 22 the first level is two characters long, so 0101 hangs under 01.
            // 0301 has no 03 in the list and goes to the root, which gives three root nodes: 01,
            // 02 and 0301.
            rule.Rule = "22";
            var root = new TreeNode();
            var genres = new ArrayList { Genre("0101", "差旅"), Genre("01", "费用"), Genre("02", "收入"), Genre("0301", "孤项") };
            TreeNodeHashCollection nodes = new SortTreeView(root).CreateTree(genres, rule, "Genre", "", "");
            Assert.Equal(4, nodes.Count);
            Assert.Equal(3, root.Nodes.Count);
            Assert.Same(nodes.GetNode("0101"), nodes.GetNode("01").Nodes[0]);
            // A node's text is its code in brackets followed by its name.
            Assert.Equal("(0101)差旅", nodes.GetNode("0101").Text);
        }
    }
}
