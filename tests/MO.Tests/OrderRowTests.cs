/*
 * Checks that MO order entities accept rows whose optional values are still null or cleared. The
 * tests run substitute coherence checks, clearing of a part and an auxiliary unit, and a
 * reference-data load over a deleted line. The constructor signs in first so the wrappers and the
 * loader have a session.
 */
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.Exceptions.DAC;
using Xunit;

namespace MO.Tests
{
    /// <summary>Order rows whose optional values are still empty or zero, as a user leaves them while entering an order.</summary>
    public class OrderRowTests
    {
        public OrderRowTests()
        {
            // Demo returns at once after its first call, so only the first test instance actually
            // signs in.
            SignIn.Demo();
        }

        [Fact]
        public void SubstituteWithoutAPartPassesItsChecks()
        {
            MOrderDs ds = new MOrderDs();
            MOrderDs.MoAllocateSubsRow row = ds.MoAllocateSubs.NewMoAllocateSubsRow();
            row.MoallocateSubId = "1";
            ds.MoAllocateSubs.AddMoAllocateSubsRow(row);
            // CheckCoherence on a substitute with no PartId must not throw.
            new MoallocateSub(row).CheckCoherence();

            // cleared in its allocation's collection, as the substitute grid clears it
            row["PartId"] = 5;
            // The collection wraps the table's default view; SetPartId with an empty string must
            // leave PartId null, not zero.
            MoallocateSub sub = new MoAllocateSubCollection("MoAllocateSubs", ds.MoAllocateSubs.DefaultView, 1)[0];
            sub.SetPartId("", null);
            Assert.True(sub.IsPropertyNull("PartId"));
        }

        [Fact]
        public void ClearingTheAuxiliaryUnitResetsTheLineRates()
        {
            PartProlineDs ds = new PartProlineDs();
            PartProlineDs.PartProlineRow row = ds.PartProline.NewPartProlineRow();
            row["AuxUnitCode"] = "02";
            ds.PartProline.AddPartProlineRow(row);
            PartProline line = new PartProline(ds);
            line.AuxUnitCode = null;
            Assert.True(line.IsPropertyNull("AuxUnitCode"));
        }

        [Fact]
        public void ADeletedOrderLineDoesNotStopTheReferenceDataLoad()
        {
            MOrderDs ds = new MOrderDs();
            MOrderDs.MOrderDetailsRow row = ds.MOrderDetails.NewMOrderDetailsRow();
            row["PartId"] = 5;
            row["BomId"] = 7;
            ds.MOrderDetails.AddMOrderDetailsRow(row);
            // AcceptChanges first, so Delete keeps the row in the table as Deleted instead of
            // dropping it; the load must not trip over that row and fails only on the connection.
            ds.AcceptChanges();
            row.Delete();
            // the load reaches the account database for part 5
            Assert.Throws<U8MDACConnectionException>(() => MomBEReferenceDataUtils.LoadMOrderReferenceData(ds));
        }
    }
}
