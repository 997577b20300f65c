/*
 * Reaches private steps of FormulaRules and the internal ArchiveStructure through reflection,
 * using Call and Conn from BudgetRulesCodeGroupTests. It checks a relation check, a query filter
 * and a cell note, all on data held in memory.
 */
using System;
using System.Data;
using SELSARO.U8.Budget.Common.Data;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.Rules.FormStyle;
using Xunit;

namespace Budget.Tests
{
    // Steps of formula saving, formula calculation and form style generation that need no database.
    public class FormulaRelationAndStyleNoteTests
    {
        private static FormulaRules Rules()
        {
            return new FormulaRules(BudgetRulesCodeGroupTests.Conn);
        }

        [Fact]
        public void AFormulaOfAParentItemReadingItsSubItemIsNoLoop()
        {
            var data = new ProjectRelationData();
            // The row relates parent item A01 to its sub-item A0101 on target 1121, and the check
            // is expected to return true.
            data.Tables[0].Rows.Add("1", "A01", "A0101", (short)0, "1121", "1121");
            Assert.True((bool)BudgetRulesCodeGroupTests.Call(Rules(), "CheckProjectRelation", data));
        }

        [Fact]
        public void EveryDimensionOfTheItemRowsFiltersTheQuery()
        {
            var dt = new DataTable();
            foreach (string c in new[] { "cItemCode", "cTargetCode", "cCaliberKey1", "cCaliberCode1", "cCaliberKey2", "cCaliberCode2", "cCaliberKey3", "cCaliberCode3" })
                dt.Columns.Add(c);
            dt.Rows.Add("01", "1121", "Department", "D1", "", "", "", "");
            dt.Rows.Add("01", "1121", "Department", "D2", "", "", "", "");
            dt.Rows.Add("01", "1121", "Project", "P1", "", "", "", "");
            // Invoke writes ref and out parameters back into the array it is given, so args[2]
            // holds the filter built from the rows afterwards. The Project row's code P1 appears
            // there in an IN list.
            object[] args = { dt, "", "", "01" };
            BudgetRulesCodeGroupTests.Call(Rules(), "BindQueryString1", args);
            Assert.Contains("IN ('P1')", (string)args[2]);
        }

        [Fact]
        public void TheNoteOfADetailAfterASumDetailIsNoSum()
        {
            var structure = (Structure)Activator.CreateInstance(typeof(Structure).Assembly.GetType("SELSARO.U8.Budget.Rules.FormStyle.ArchiveStructure"), true);
            // This first note, for the quoted code '', is made only so that the next detail
            // follows it. The note for 01 must then carry no IsSum.
            structure.GetCellNote(new StructureDetail { Code = "''" });
            Assert.DoesNotContain("IsSum", structure.GetCellNote(new StructureDetail { Code = "01" }));
        }
    }
}
