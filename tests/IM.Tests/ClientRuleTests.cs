/*
 * Exercises ArrivalQuantityRule on arrival detail rows built in memory, and the rounding of
 * Formula's decimal helpers. Each test adds a row with the Line helper and builds a rule over the
 * same header and detail tables with Rule. It then calls one change handler on that row and checks
 * the fields the rule rewrote, the exception it raised or the edit states it reports.
 */
using System;
using System.Data;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.IM.Client.Rule;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Framework.DataModle;
using Xunit;

namespace IM.Tests
{
    /// <summary>The IM client rules (080) on an arrival's lines.</summary>
    public class ClientRuleTests
    {
        /// <summary>
        /// The row is added to ArrivalDetail before it is returned, because the rule works on the
        /// table it was built with and reads the row from there.
        /// </summary>
        private static DataRow Line(Arrival arrival, decimal quantity, decimal refused, byte gsp, byte groupType)
        {
            DataRow line = arrival.ArrivalDetail.NewRow();
            line["fquantity"] = quantity;
            line["frefusequantity"] = refused;
            line["bgsp"] = gsp;
            line["igrouptype"] = groupType;
            arrival.ArrivalDetail.Rows.Add(line);
            return line;
        }

        private static ArrivalQuantityRule Rule(Arrival arrival)
        {
            // the option decides only between the two quantities of a double-unit line
            return new ArrivalQuantityRule(arrival.ArrivalHeader, arrival.ArrivalDetail, "IM25", null);
        }

        [Fact]
        public void ArrivalQuantity_ReceivedIsTheQuantityLessTheRefused()
        {
            Arrival arrival = new Arrival();
            // 10 arrived less 3 refused gives 7, and the rule writes 7 to both the real and the
            // valid quantity.
            DataRow line = Line(arrival, 10m, 3m, 0, 1);
            Rule(arrival).QuantityChanged(line);
            Assert.Equal(7m, line["frealquantity"]);
            Assert.Equal(7m, line["fvalidquantity"]);
        }

        [Fact]
        public void ArrivalQuantity_MoreRefusedThanArrivedIsRefused()
        {
            Arrival arrival = new Arrival();
            DataRow line = Line(arrival, 2m, 5m, 0, 1);
            // Refusing 5 of 2 arrived must raise UFBizException whose message carries the resource
            // key rather than finished text.
            UFBizException e = Assert.Throws<UFBizException>(() => Rule(arrival).QuantityChanged(line));
            Assert.Contains("SELSARO.U8.IM.Arrival.QuantityNotLessRefusedQuantity", e.Message);
        }

        [Fact]
        public void ArrivalQuantity_ANonStandardLineClearsItsQuantitiesAndLocksThem()
        {
            Arrival arrival = new Arrival();
            // The gsp flag is 1 and the group type is 2, and together they make this the
            // non-standard line of the test name.
            DataRow line = Line(arrival, 10m, 3m, 1, 2);
            ArrivalQuantityRule rule = Rule(arrival);
            rule.BGspChanged(line);
            Assert.Equal(DBNull.Value, line["frefusequantity"]);
            // The states are asked for with the field value 1, the same value the row holds, and
            // each one must be read-only.
            EditStateList states = rule.GetEditStates(new FieldInfo("ArrivalDetail", "bgsp", 0, (byte)1));
            foreach (EditState state in states)
            {
                Assert.Equal(EditState.EditStateEnum.ReadOnly, state.State);
            }
            // The row is set back to 0 before the second query so that row and field value agree,
            // and then each state must be read-write.
            line["bgsp"] = (byte)0;
            foreach (EditState state in rule.GetEditStates(new FieldInfo("ArrivalDetail", "bgsp", 0, (byte)0)))
            {
                Assert.Equal(EditState.EditStateEnum.ReadWrite, state.State);
            }
        }

        [Fact]
        public void Formula_RoundsHalfAwayFromZeroAndDividesByZeroToZero()
        {
            // 4.69 / 2 is 2.345, which rounds half away from zero to 2.35 (half-to-even would give
            // 2.34).
            Assert.Equal(2.35m, Formula.DecimalDivide(4.69m, 2m, 2));
            // A zero divisor gives 0 instead of throwing DivideByZeroException.
            Assert.Equal(0m, Formula.DecimalDivide(5m, 0m, 2));
            // -0.25 * 0.5 is -0.125, which rounds away from zero to -0.13.
            Assert.Equal(-0.13m, Formula.DecimalMultiply(-0.25m, 0.5m, 2));
        }
    }
}
