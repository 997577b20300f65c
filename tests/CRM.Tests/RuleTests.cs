/*
 * Checks business rules that run in memory. These are the customer value pyramid, which assigns
 * ranked customers to layers by rate, and a customer filter that reranks the customers it keeps.
 * They also include required-field checks on opportunities, sequence checks on sales phases,
 * scoring of survey feedback, and rounding of survey report percentages. Small builders set only
 * the fields each rule reads.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.BO.CusValue;
using SelsaRo.U8.CRM.BO.Oppt;
using SelsaRo.U8.CRM.BO.SalesMode;
using SelsaRo.U8.CRM.BO.SurveyAction;
using SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.DO.CusValue;
using SelsaRo.U8.CRM.DO.Oppt;
using SelsaRo.U8.CRM.DO.SalesMode;
using SelsaRo.U8.CRM.UIP.SurveyReport;
using SelsaRo.U8.CRM.ViewDO.CusValue;
using SelsaRo.U8.Framework.LoginContext;
using Xunit;

namespace CRM.Tests
{
    /// <summary>Part 081 (and 101's survey report): the rules the jobs rest on that need no database.</summary>
    public class RuleTests
    {
        /// <summary>
        /// A pyramid layer with its share as a percentage and the value type its customers take.
        /// </summary>
        private static CusModelSubData Layer(decimal rate, string type)
        {
            CusModelSubData layer = new CusModelSubData();
            layer.fQRate = rate;
            layer.cCusValType = type;
            return layer;
        }

        /// <summary>
        /// Makes customers C0, C1 and so on with the given values as strings and ranks 1, 2 and so
        /// on, so the list arrives already ranked in the order given.
        /// </summary>
        private static CusValueViewData[] Customers(params int[] values)
        {
            CusValueViewData[] customers = new CusValueViewData[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                customers[i] = new CusValueViewData();
                customers[i].cCusCode = "C" + i;
                customers[i].fKeyValue = values[i].ToString();
                customers[i].iRank = i + 1;
            }
            return customers;
        }

        /// <summary>
        /// Reads back each customer's layer number so a whole result can be compared in one
        /// assertion.
        /// </summary>
        private static int[] Layers(CusValueViewData[] customers)
        {
            return Array.ConvertAll(customers, c => c.iRankLayer);
        }

        [Fact]
        public void ThePyramidSharesRankedCustomersOutByTheLayersRates()
        {
            // With ten customers, rates of 20, 30 and 50 percent give layers of 2, 3 and 5
            // customers.
            CusModelSubData[] model = { Layer(20, "top"), Layer(30, "middle"), Layer(50, "base") };

            // The last argument is 0 here and 1 in the percentage test.
            CusValueViewData[] ranked = new CusValueBO().CusValueCalcuSingle(Customers(100, 90, 80, 70, 60, 50, 40, 30, 20, 10), model, 0);

            Assert.Equal(new[] { 1, 1, 2, 2, 2, 3, 3, 3, 3, 3 }, Layers(ranked));
            Assert.Equal("top", ranked[0].cCusValType);
            Assert.Equal("base", ranked[9].cCusValType);
        }

        [Fact]
        public void CustomersWithoutValueAndTiesStayWithTheirNeighbours()
        {
            CusModelSubData[] model = { Layer(50, "top"), Layer(50, "base") };
            CusValueViewData[] customers = Customers(100, 90, 80, 0);
            // Gives C2 the same rank as C1, so the two are tied at rank 2.
            customers[2].iRank = customers[1].iRank;

            CusValueViewData[] ranked = new CusValueBO().CusValueCalcuSingle(customers, model, 0);

            // the customer without value takes the base layer without counting against it; the
            // tie pulls C1 down with C2
            Assert.Equal(new[] { 1, 2, 2, 2 }, Layers(ranked));
        }

        [Fact]
        public void ThePercentagePyramidPutsCustomersWithoutValueInTheBaseLayer()
        {
            CusModelSubData[] model = { Layer(50, "top"), Layer(50, "base") };

            // Both customers have value 0, so neither reaches the top layer even though that layer
            // holds half the share.
            CusValueViewData[] ranked = new CusValueBO().CusValueCalcuSingle(Customers(0, 0), model, 1);

            Assert.Equal(new[] { 2, 2 }, Layers(ranked));
        }

        [Fact]
        public void FilteringCustomersReranksThoseKeptAndKeepsNoneWhenNoCodeMatches()
        {
            CusValueBO bo = new CusValueBO();

            // C2 and C1 come back ranked 1 and 2, not with their input ranks 3 and 2, so ranks are
            // reassigned over the customers kept.
            CusValueViewData[] kept = bo.selectByCusCodes(Customers(100, 90, 80), new[] { "C2", "C1" });

            Assert.Equal(new[] { 1, 2 }, Array.ConvertAll(kept, c => c.iRank));
            // When no code matches, the result is an empty array, not null.
            Assert.Empty(bo.selectByCusCodes(Customers(100, 90), new[] { "X9" }));
        }

        [Fact]
        public void AnOpportunityWithoutItsRequiredFieldsNamesEachOfThem()
        {
            // Only the name is filled in, so every other required field must be reported and the
            // name must not be.
            OpptData data = new OpptData();
            data.Header = new OpptHeaderData();
            data.Header.cOppName = "Big deal";

            // ValidateValues gathers every failure into one keyed set rather than stopping at the
            // first.
            MessageErrors errors = new OpptBO(data).ValidateValues();

            System.Collections.Generic.List<string> keys = new System.Collections.Generic.List<string>();
            foreach (string key in errors.GetKeyList()) keys.Add(key);
            Assert.Contains("OpptCodeIsNull", keys);
            Assert.Contains("OpptCustIsNull", keys);
            Assert.Contains("OpptStartDateIsNull", keys);
            Assert.DoesNotContain("OpptNameIsNull", keys);
        }

        /// <summary>
        /// A sales phase with only its sequence number and success rate set.
        /// </summary>
        private static SalesPhaseData Phase(int seq, double rate)
        {
            SalesPhaseData phase = new SalesPhaseData();
            phase.iSalPhaseSeq = seq;
            phase.fSucceedRate = rate;
            return phase;
        }

        [Fact]
        public void SalesPhasesMustFollowEachOtherInOrder()
        {
            SalesModeBO bo = new SalesModeBO();
            bo.OpperData = new SalesModeData();
            bo.OpperData.Details.Add(Phase(1, 20));
            // Two phases with sequence 1 must give a duplicate-sequence error, and an emptied
            // phase list must give its own error.
            bo.OpperData.Details.Add(Phase(1, 40));
            Assert.NotNull(bo.ValidSucceedRate().GetError("phaseSeqDuplicate"));

            bo.OpperData.Details.Clear();
            Assert.NotNull(bo.ValidSucceedRate().GetError("salesPhaseIsNull"));
        }

        [Fact]
        public void AFeedbacksScoreAndFinishRatioCountItsAnswers()
        {
            CalledContext context = new CalledContext();
            Feedback feedback = new Feedback(context);
            EssayQuestion question = new EssayQuestion(context);
            // Both answers refer to a question worth 5 points, but only the one marked answered
            // should earn them.
            question.Score = 5;
            EssayAnswer answered = new EssayAnswer(context, question);
            answered.Answered = 1;
            EssayAnswer skipped = new EssayAnswer(context, question);
            feedback.addAnswer(answered);
            feedback.addAnswer(skipped);
            // Answers are scored before the feedback, because the feedback's totals come from
            // them: 5 points from the one answer, and 1 of 2 answered gives a ratio of 0.5.
            answered.CalculateScore();
            skipped.CalculateScore();

            feedback.CalculateScore();
            feedback.CalculateFinishRatio();

            Assert.Equal(5, feedback.feedbackScore);
            Assert.Equal(0.5, feedback.AnswerRatio);
        }

        [Fact]
        public void SurveyReportPercentagesCarryTheirRoundingSoAColumnAddsUp()
        {
            // Three equal counts are each a third. Rounding each one alone would give 33% three
            // times; carrying the remainder makes the middle row 34% so the column totals 100%.
            Table table = new Table();
            foreach (string count in new[] { "1", "1", "1" })
            {
                Row row = new Row();
                row.AddData("Count", count);
                table.AddRow(row);
            }

            Assert.Equal("3", table.Sum("Count"));
            Assert.Equal(new[] { "33%", "34%", "33%" }, new[] { table.Percent(0, "Count"), table.Percent(1, "Count"), table.Percent(2, "Count") });
        }
    }
}
