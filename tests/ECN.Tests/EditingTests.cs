/*
 * Edits two change screens in memory after New: lines added in separate batches, and a lead time
 * percent set per line.
 */
using SelsaRo.U8.ECN.UIP;
using SelsaRo.U8.WELNOREN.DP;
using Xunit;

namespace ECN.Tests
{
    /// <summary>Lines entered on the change screens, before anything is saved.</summary>
    public class EditingTests
    {
        public EditingTests()
        {
            JobTests.SignIn();
        }

        [Fact]
        public void PartsAddedToAnApplicationWithLinesAreAllAppended()
        {
            EC02001 screen = new EC02001();
            screen.New();
            screen.BatchAdd(new int[] { 5 });
            screen.BatchAdd(new int[] { 6, 7 });
            // The second BatchAdd appends rather than replaces, so one line and then two lines
            // make three.
            Assert.Equal(3, ((IBill)screen).DetailCount);
        }

        [Fact]
        public void EachRoutingLineKeepsItsOwnLeadTimePercent()
        {
            IBill screen = new EC03002();
            ((IBillCommand)screen).New();
            screen.SetDetailProperty(0, "DLtPercent", "30");
            screen.SetDetailProperty(1, "DLtPercent", "60");
            Assert.Equal("30", screen.GetDetailProperty(0, "DLtPercent"));
            Assert.Equal("60", screen.GetDetailProperty(1, "DLtPercent"));
        }
    }
}
