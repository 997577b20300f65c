/*
 * Checks two null cases on an order routing's shift wrapper: a work shift that was set and then
 * accepted can be set null again, and the whole-row coherence check does not throw for a row whose
 * quantity was never entered. Shift adds one row with id 1 to the given data set and wraps that
 * row.
 */
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using Xunit;

namespace SF.Tests
{
    /// <summary>The checks of an order routing's shift line on values not entered or cleared.</summary>
    public class ShiftLineCheckTests
    {
        private static MoRoutingDShift Shift(MoRoutingDs ds)
        {
            MoRoutingDs.MoroutingShiftRow row = ds.MoroutingShift.NewMoroutingShiftRow();
            row.MoRoutingShiftId = 1;
            ds.MoroutingShift.AddMoroutingShiftRow(row);
            return new MoRoutingDShift(row);
        }

        [Fact]
        public void TheShiftMayBeCleared()
        {
            MoRoutingDs ds = new MoRoutingDs();
            MoRoutingDShift shift = Shift(ds);
            ds.MoroutingShift[0].WorkShiftId = 3;
            // Accepting changes makes 3 the row's stored value, so the clearing below acts on an
            // unchanged row rather than on one still marked as added.
            ds.AcceptChanges();
            shift.SetPropertyNull("WorkShiftId");
            Assert.True(shift.IsPropertyNull("WorkShiftId"));
        }

        [Fact]
        public void ALineWithoutQuantityPassesTheWholeRowCheck()
        {
            MoRoutingDShift shift = Shift(new MoRoutingDs());
            shift.CheckCoherence();
            Assert.True(shift.IsPropertyNull("Qty"));
        }
    }
}
