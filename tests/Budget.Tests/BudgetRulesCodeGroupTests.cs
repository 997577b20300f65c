/*
 * Calls private steps of FormulaRules, RegulateRules and MakingServiceRules through reflection, on
 * DataTables built in memory. The steps are splitting a formula into calls, summing regulate rows
 * across organs, and summing analysis rows over a department. Conn and Call are shared with
 * FormulaRelationAndStyleNoteTests.
 */
using System.Collections;
using System.Data;
using System.Reflection;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;
using Xunit;

namespace Budget.Tests
{
    // Budget rules that group rows by code or scan formulas, run on data held in memory.
    public class BudgetRulesCodeGroupTests
    {
        internal const string Conn = "server=127.0.0.1;database=UFDATA_001_2024;user id=sa;password=;Connect Timeout=1";

        internal static object Call(object rules, string method, params object[] args)
        {
            // Only non-public instance methods are searched. A name with several overloads makes
            // GetMethod throw AmbiguousMatchException, and an exception from the method itself
            // arrives wrapped in TargetInvocationException.
            return rules.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rules, args);
        }

        private static DataTable Cells(params string[] columns)
        {
            DataTable dt = new DataTable();
            // This column order fixes the order of values in Rows.Add below: nine string
            // dimensions ending with cOrganCode, then iPeriod, then the decimal value columns.
            foreach (string name in new string[] { "cItemCode", "cTargetCode", "cCaliberKey1", "cCaliberCode1", "cCaliberKey2", "cCaliberCode2", "cCaliberKey3", "cCaliberCode3", "cOrganCode" })
                dt.Columns.Add(name, typeof(string));
            dt.Columns.Add("iPeriod", typeof(short));
            foreach (string name in columns)
                dt.Columns.Add(name, typeof(decimal));
            return dt;
        }

        [Fact]
        public void QuotedBracketInAFormulaArgumentDoesNotEndTheCall()
        {
            ArrayList list = new FormulaRules(Conn).GetFormulaListByExpression("QC(\"1)销售\",\"2\")+QC(\"B\",\"2\")");
            // The quoted 1) inside the first QC call does not close that call, so both calls come
            // back whole.
            Assert.Equal(new object[] { "QC(\"1)销售\",\"2\")", "QC(\"B\",\"2\")" }, list.ToArray());
        }

        [Fact]
        public void GroupRegulateRowsOfSeveralOrgansAreSummedAndTheNextKeyIsKept()
        {
            DataTable dt = Cells("fOldValue", "fNewValue");
            dt.Rows.Add("I1", "1213", "", "", "", "", "", "", "A", 1, 10m, 12m);
            dt.Rows.Add("I1", "1213", "", "", "", "", "", "", "B", 1, 5m, 6m);
            dt.Rows.Add("I2", "1213", "", "", "", "", "", "", "A", 1, 1m, 2m);
            // Item I1's rows from organs A and B merge into one row with 10 + 5 = 15 old and 12 +
            // 6 = 18 new. I2 has a single row and keeps 1 and 2.
            Call(new RegulateRules(Conn), "DealDataByDiffOrgan", dt);
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal(new object[] { "I1", 15m, 18m }, new object[] { dt.Rows[0]["cItemCode"], dt.Rows[0]["fOldValue"], dt.Rows[0]["fNewValue"] });
            Assert.Equal(new object[] { "I2", 1m, 2m }, new object[] { dt.Rows[1]["cItemCode"], dt.Rows[1]["fOldValue"], dt.Rows[1]["fNewValue"] });
        }

        [Fact]
        public void AnalysisSumOverADepartmentTakesEveryTopCodeOnce()
        {
            DataTable dt = Cells("fPeriod");
            dt.Rows.Add("I1", "1213", "Department", "0101", "", "", "", "", "", 1, 40m);
            dt.Rows.Add("I1", "1213", "Department", "02", "", "", "", "", "", 1, 200m);
            dt.Rows.Add("I1", "1213", "Department", "01", "", "", "", "", "", 1, 100m);
            dt.Rows.Add("I1", "1213", "Department", "0201", "", "", "", "", "", 1, 70m);
            DataTable sum = Cells();
            sum.Columns.Add("cPeriod", typeof(string));
            DataRow cell = sum.Rows.Add("I1", "1213", "Department", "『SUM』", "", "", "", "", "", 1, "月");
            object rules = new MakingServiceRules(new LoginData());
            // The department codes nest, with 0101 under 01 and 0201 under 02. The 『SUM』 cell
            // counts each top code once, 100 + 200 = 300, and leaves out 40 and 70 so that
            // children are not counted twice. GetAnalyList runs first, on the same rules object
            // that then sums the cell.
            Call(rules, "GetAnalyList", dt);
            Assert.Equal(300m, Call(rules, "GetCountData", dt, cell));
        }
    }
}
