/*
 * Checks three things: a number scoring mode maps a hundred-point score onto its own range, an
 * edited copy of a calculation item replaces the listed one with the same ObjectGUID, and a
 * scheme-name check reports a failed query in its result instead of throwing.
 */
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Performance.BL;
using Xunit;

namespace HRPerformance.Tests
{
    public class CalculationSchemeAndScoreTests
    {
        [Fact]
        public void NumberModeFromFiveToTenMapsOntoAHundredPoints()
        {
            var mode = new NumberScoreGroupItem();
            mode.nMinValue = new DoubleEx(5);
            mode.nMaxValue = new DoubleEx(10);
            // With bounds 5 and 10, a score of 100 lands on the top bound and 0 on the bottom one.
            // The results are compared as text.
            Assert.Equal("10", mode.ToActualScore(new DoubleEx(100)).Value.Value);
            Assert.Equal("5", mode.ToActualScore(new DoubleEx(0)).Value.Value);
        }

        [Fact]
        public void EditedCalculationItemTakesThePlaceOfTheListedOne()
        {
            var items = new CalculateSchemaItemManager();
            var item = new CalculateSchemaItem();
            item.ObjectGUID = new GuidEX("A1");
            item.vItemName = new StringEX("总分");
            items.AddRowData(item);
            // The copy keeps the ObjectGUID, so ChangeRowData replaces the row with that guid and
            // the lookup by A1 returns the new name.
            var edited = new CalculateSchemaItem(item);
            edited.vItemName = new StringEX("平均分");
            items.ChangeRowData(edited);
            Assert.Equal("平均分", items.GetItemFromList("A1").vItemName.Value);
        }

        [Fact]
        public void SchemeNameCheckGivesAFailedQueryAsItsResult()
        {
            Screen.Appraisal();
            var scheme = new CalculateSchema();
            scheme.vSchemaName = new StringEX("季度方案");
            // the query goes through the connection, which does not answer
            var info = new CalculateSchemaManager().NoRepeatName(scheme);
            Assert.False(info.ISSuccess);
            Assert.NotEqual("", info.ErrorMessage);
        }
    }
}
