using SELSARO.U8.Budget.Rules.Calc;
using Xunit;

namespace Budget.Tests
{
    // The calc tree the budget calculators read cell values and texts from.
    public class BudgetCalcTreeTests
    {
        private static CalcNode Branch(string key, string text, decimal value)
        {
            var node = new PeriodCalcNode();
            node.Key = key;
            node.TextValue = new[] { text, "" };
            node.Value = new[] { value, 0m };
            return node;
        }

        [Fact]
        public void ATotalsTextJoinsTheTextsOfTheCaliberBranchesItPassesOver()
        {
            // a department level, read for a total text target under another caliber (person)
            var departments = new CaliberCalcNode();
            departments.CalcNodes.NodeType = CalcNodeType.Caliber;
            departments.CalcNodes.CaliberKey = "cDepCode";
            departments.CalcNodes.Add(Branch("01", "差旅", 5m));
            departments.CalcNodes.Add(Branch("02", "会议", 7m));
            var parms = new CalcParmCollection();
            parms.Add(new CalcParm { NodeType = CalcNodeType.Caliber, CaliberKey = "cPersonCode", Key = "0001" });
            parms.Add(new CalcParm { NodeType = CalcNodeType.Target, Key = "11171001" });
            Assert.Equal("差旅会议", departments.GetTextValue(parms, 0));
        }
    }
}
