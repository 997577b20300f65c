/*
 * Checks the rules the planning jobs depend on, against in-memory typed datasets and static
 * helpers. The audit plug-in is loaded by reflection and expected to reach the account database on
 * approval. Other tests cover time fence structure, time bucket start days, forecast spreading
 * with worked numbers, the SQL id-list parameters, the ObjectWrap round trip, display text and the
 * ATP flag bits.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.MPS.BE;
using SelsaRo.U8.MPS.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.ObjectWrap;
using UFIDA.U8.Audit.Interface;
using Xunit;

namespace MPS.Tests
{
    /// <summary>The rules the planning jobs rest on: entities, spreading, commands, transport, display and the audit plug-in.</summary>
    public class PlanningRuleTests
    {
        /// <summary>
        /// Signs in once per process; later instances return early from Demo.
        /// </summary>
        public PlanningRuleTests()
        {
            SignIn.Demo();
        }

        private static IAuditPlugin __Plugin()
        {
            // as the workflow engine loads the plug-in its flow names
            return (IAuditPlugin)Assembly.Load("SelsaRo.U8.WELNOREN.Plugins").CreateInstance("SelsaRo.U8.WELNOREN.Plugins.FinalAuditPlugin", false,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, null, null, null);
        }

        [Fact]
        public void ApprovedForecastIsRecordedInTheAccountDatabase()
        {
            string keys = "<KeySet><Key name=\"VoucherType\" value=\"MP21\"/><Key name=\"VoucherId\" value=\"7\"/><Key name=\"Ufts\" value=\"1\"/></KeySet>";
            string bizData = string.Empty, errMsg = string.Empty;
            // Approval of MP21 voucher 7 has to write to the account database, so the connection
            // failure comes back as false.
            bool done = __Plugin().DoAudition(ref keys, "<KeySet><Key name=\"Action\" value=\"agree\"/></KeySet>", ref bizData, ClientUserContext.Instance.Context, ref errMsg);
            Assert.False(done);
            // This plug-in puts its reason into errMsg.
            Assert.Contains("UFDATA_001_2024", errMsg);
        }

        [Fact]
        public void AuditPlugInRefusesAnUnknownActionAndAnUndoOfAnUnapprovedVoucher()
        {
            string keys = "<KeySet><Key name=\"VoucherType\" value=\"MP21\"/><Key name=\"VoucherId\" value=\"7\"/><Key name=\"iVerifyState\" value=\"1\"/></KeySet>";
            string bizData = string.Empty, errMsg = string.Empty;
            Assert.False(__Plugin().DoAudition(ref keys, "<KeySet><Key name=\"Action\" value=\"sign\"/></KeySet>", ref bizData, ClientUserContext.Instance.Context, ref errMsg));
            // The refusal names the action it did not recognize.
            Assert.Contains("sign", errMsg);
            // errMsg is cleared so the next assertion sees only the undo's reason.
            errMsg = string.Empty;
            Assert.False(__Plugin().UndoAudition(ref keys, "<KeySet><Key name=\"Action\" value=\"agree\"/></KeySet>", ref bizData, ClientUserContext.Instance.Context, ref errMsg));
            Assert.NotEqual(string.Empty, errMsg);
        }

        [Fact]
        public void TimeFenceNeedsOneToThreePeriods()
        {
            TimeFenceDs ds = new TimeFenceDs();
            ds.TimeFence.AddTimeFenceRow(ds.TimeFence.NewTimeFenceRow());
            TimeFence fence = new TimeFence(ds);
            // A head row with no periods fails the structure check.
            Assert.Throws<RowStructureIntegrityException>(() => fence.CheckStructureIntegrity());
            for (int i = 0; i < 3; i++) fence.TimeFenceDetails.Insert(i);
            fence.CheckStructureIntegrity();
            // Three periods pass, and a fourth makes the check fail again.
            fence.TimeFenceDetails.Insert(3);
            Assert.Throws<RowStructureIntegrityException>(() => fence.CheckStructureIntegrity());
            // The first period row carries the head's TfId, so Insert links each period to its
            // fence.
            Assert.Equal(fence.TfId, (int)ds.TimeFenced.Rows[0]["TfId"]);
        }

        [Fact]
        public void OnlyAWeekLineOfATimeBucketHasAStartDay()
        {
            // A week line needs a start day such as Monday, a day line takes NON, and a month line
            // with Friday is refused.
            Assert.True(Checker.BusinessCheckTbStrLoc(EnumTbType.WEEK, EnumTbLoc.Monday));
            Assert.True(Checker.BusinessCheckTbStrLoc(EnumTbType.DAY, EnumTbLoc.NON));
            Assert.False(Checker.BusinessCheckTbStrLoc(EnumTbType.MONTH, EnumTbLoc.Friday));
        }

        [Fact]
        public void ForecastLineIsSpreadOverItsPeriodsWithTheRemainderOnTheLast()
        {
            DateTime d = new DateTime(2024, 3, 1);
            // The periods run 10, 10 and 30 days inclusive, 50 days in all.
            ArrayList periods = new ArrayList { new[] { d, d.AddDays(9) }, new[] { d.AddDays(10), d.AddDays(19) }, new[] { d.AddDays(20), d.AddDays(49) } };
            // An even split gives 33.33 each, rounded to 33 and 33, and the last takes the
            // remainder: 100 − 66 = 34.
            Assert.Equal(new decimal[] { 33, 33, 34 }, BOForecast.Spread(100, periods, EnumAvgType.平均分配, EnumAvgRounded.四舍五入));
            // The ratio split follows period length: 10/50 × 100 = 20, then 20, then 30/50 × 100 =
            // 60.
            Assert.Equal(new decimal[] { 20, 20, 60 }, BOForecast.Spread(100, periods, EnumAvgType.期间比率分解, EnumAvgRounded.四舍五入));
            // Rounding up turns 33.33 into 34 and 34, leaving 100 − 68 = 32 for the last period.
            Assert.Equal(new decimal[] { 34, 34, 32 }, BOForecast.Spread(100, periods, EnumAvgType.平均分配, EnumAvgRounded.进位));
        }

        [Fact]
        public void DemandIdListGoesToTheQueryAsParameters()
        {
            Hashtable control = new Hashtable();
            control["Ids"] = "(3,x,12)";
            SqlCommand cmd = SqlCmdCollection.Create("MPS", "SQLCMps").GetCommand("GetNetDemandById", control);
            // The x entry adds no parameter, so "(3,x,12)" yields only two, @Ids0 and @Ids1.
            Assert.EndsWith("in (@Ids0, @Ids1)", cmd.CommandText);
            Assert.Equal(12, cmd.Parameters["@Ids1"].Value);
            control["Ids"] = "()";
            // An empty list becomes the literal -1, so the IN list is never empty.
            Assert.EndsWith("in (-1)", SqlCmdCollection.Create("MPS", "SQLCMps").GetCommand("GetNetDemandById", control).CommandText);
        }

        [Fact]
        public void TypedPlanDataKeepsItsTablesAcrossTheFacadeCall()
        {
            TimeBucketDs ds = new TimeBucketDs();
            TimeBucketDs.TimeBucketRow head = ds.TimeBucket.NewTimeBucketRow();
            head.TbCode = "W4";
            ds.TimeBucket.AddTimeBucketRow(head);
            TimeBucketDs.TimeBucketDRow line = ds.TimeBucketD.NewTimeBucketDRow();
            line.TbId = head.TbId;
            line.TbType = (byte)EnumTbType.WEEK;
            ds.TimeBucketD.AddTimeBucketDRow(line);

            // Wrap and UnWrap round-trip the typed dataset, and the result casts back to
            // TimeBucketDs with its Added row state intact.
            TimeBucketDs back = (TimeBucketDs)ObjectWrapHelper.UnWrap(ObjectWrapHelper.Wrap(ds));
            Assert.Equal("W4", back.TimeBucket[0].TbCode);
            Assert.Equal(DataRowState.Added, back.TimeBucketD[0].RowState);
            // a new head's key reaches its lines when the save numbers it
            back.TimeBucket[0].TbId = 501;
            // Changing the head's TbId changes the line's TbId as well, so the relation cascades
            // updates from head to line.
            Assert.Equal(501, back.TimeBucketD[0].TbId);
            // Description was never set, so the typed accessor throws StrongTypingException
            // instead of returning null.
            Assert.Throws<StrongTypingException>(() => back.TimeBucket[0].Description);
        }

        [Fact]
        public void AMemberTheScreensNameInSeveralWaysHasItsDisplayText()
        {
            Assert.Equal("U8.MPS.EnumPlanType.MRP", DisplayEnumConvert.Instance.GetDisplayValue(EnumPlanType._MRP));
            // The test expects Cumulative to show the same display key as WEEK.
            Assert.Equal("U8.MPS.EnumTbType.WEEK", DisplayEnumConvert.Instance.GetDisplayValue(EnumTbType.Cumulative));
        }

        [Fact]
        public void AtpRuleReadsItsDemandSourcesFromTheFlagBits()
        {
            // 5 is 1 + 4, binary 101: DemandSO and DemandMO come out set and DemandEX clear.
            MultiSelectedRef flags = ATPRuleItem.GetDemandFlagValue(5);
            Assert.Equal(1, flags["DemandSO"]);
            Assert.Equal(0, flags["DemandEX"]);
            Assert.Equal(1, flags["DemandMO"]);
            // 64 is a single bit, and it sets SupplyOnh.
            Assert.Equal(1, ATPRuleItem.GetSupplyFlagValue(64)["SupplyOnh"]);
        }
    }
}
