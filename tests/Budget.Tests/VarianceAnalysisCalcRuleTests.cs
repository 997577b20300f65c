/*
 * Checks that the variance rule's yearly and monthly filters return zero for an overspend outside
 * the configured range. The rule is built from an XML setting whose range is 100 to 500. Each test
 * feeds two rows with the same key, so the second call reaches a key the rule has already seen.
 */
using System.Data;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;
using Xunit;

namespace Budget.Tests
{
    // The variance filter that zeroes overspend and underspend figures outside their ranges.
    public class VarianceAnalysisCalcRuleTests
    {
        [Fact]
        public void YearlyOverspendOutsideTheRangeIsZeroedForAKeyAlreadyFiltered()
        {
            // Type1 is 0 here and 1 in the monthly test; that and the Year or Month part of the
            // key are the only differences between the two tests.
            VarianceAnalysisCalcRule rule = new VarianceAnalysisCalcRule(new LoginData(), null,
                "<VarianceAnalysis><OverBudget Type1=\"0\" value1=\"100\" value2=\"500\">-1</OverBudget><ShortOfBudget Type2=\"0\">0</ShortOfBudget></VarianceAnalysis>");
            DataTable dt = new DataTable();
            dt.Columns.Add("ckey", typeof(string));
            DataRow first = dt.Rows.Add("6601#1021#D#01###Year#1#V1");
            DataRow second = dt.Rows.Add("6601#1021#D#01###Year#1#V1");

            // Both -600 and -800 lie outside the 100 to 500 range, so each must come back as 0:
            // the first on a new key, the second on the repeated one.
            Assert.Equal(0m, rule.GetValue3(-600m, new CalcBudgetRow(), first));
            Assert.Equal(0m, rule.GetValue3(-800m, new CalcBudgetRow(), second));
        }

        [Fact]
        public void MonthlyOverspendOutsideTheRangeIsZeroedForAKeyAlreadyFiltered()
        {
            VarianceAnalysisCalcRule rule = new VarianceAnalysisCalcRule(new LoginData(), null,
                "<VarianceAnalysis><OverBudget Type1=\"1\" value1=\"100\" value2=\"500\">-1</OverBudget><ShortOfBudget Type2=\"1\">0</ShortOfBudget></VarianceAnalysis>");
            DataTable dt = new DataTable();
            dt.Columns.Add("ckey", typeof(string));
            DataRow first = dt.Rows.Add("6601#1021#D#01###Month#1#V1");
            DataRow second = dt.Rows.Add("6601#1021#D#01###Month#1#V1");

            Assert.Equal(0m, rule.GetValue4(-600m, new CalcBudgetRow(), first));
            Assert.Equal(0m, rule.GetValue4(-800m, new CalcBudgetRow(), second));
        }
    }
}
