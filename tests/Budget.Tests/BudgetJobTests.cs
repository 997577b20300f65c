using System;
using System.Collections;
using System.Data.SqlClient;
using Microsoft.Web.UI.WebControls;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.BO.MakingData;
using SELSARO.U8.Budget.Facade;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Web.Common;
using Xunit;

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
            Assert.StartsWith("Err:", list);
        }

        [Fact]
        public void SummaryStylesAreListedFromTheAccountDatabase()
        {
            Assert.ThrowsAny<SqlException>(() => new SynFacade(SignedIn()).SelectAll());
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
            new MakingListRules(SignedIn()).MergerBudgetDatas(data);
            Assert.Equal(2, data.BG_FormBGDatas.Rows.Count);
            Assert.Equal(7m, Convert.ToDecimal(data.BG_FormBGDatas.Rows[0]["fPeriod1"]));
            Assert.Equal(1m, Convert.ToDecimal(data.BG_FormBGDatas.Rows[0]["fPeriod2"]));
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
            rule.Rule = "22";
            var root = new TreeNode();
            var genres = new ArrayList { Genre("0101", "差旅"), Genre("01", "费用"), Genre("02", "收入"), Genre("0301", "孤项") };
            TreeNodeHashCollection nodes = new SortTreeView(root).CreateTree(genres, rule, "Genre", "", "");
            Assert.Equal(4, nodes.Count);
            Assert.Equal(3, root.Nodes.Count);
            Assert.Same(nodes.GetNode("0101"), nodes.GetNode("01").Nodes[0]);
            Assert.Equal("(0101)差旅", nodes.GetNode("0101").Text);
        }
    }
}
