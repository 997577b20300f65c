/*
 * Tests what the planning queries keep of the user's input and what they show: the forecast
 * preview's date bounds, the part summary's balance and on-hand quantity, and the part schedule's
 * item user-defined fields. The constructor signs in by opening a screen, sets the thread culture
 * to en-US and stores an account date range for the session in the executor's private per-session
 * tables. Dispose removes that range and restores the culture. The schedule screens are subclassed
 * so that LoadBillData hands back rows built here, and LoadById then runs on those rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Threading;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.MPS.UIP;
using SelsaRo.U8.MPS.UIP.ScheduleQuery;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using Xunit;

namespace MPSUI.Tests
{
    /// <summary>
    /// What the planning queries keep of the user's input: the date bounds of the forecast preview and the item's user-defined
    /// fields on the part schedule screen. The account's date range is the one the dispatcher keeps once it has read it.
    /// </summary>
    public class QueryBoundTests : IDisposable
    {
        /// <summary>
        /// The executor whose private static Hashtables hold the date range of each session; they
        /// are reached by reflection.
        /// </summary>
        private static readonly Type Common = typeof(WELNORENCommonExecutor);
        /// <summary>
        /// The thread's culture at construction, which Dispose puts back after the tests have run
        /// under en-US.
        /// </summary>
        private readonly CultureInfo __culture = Thread.CurrentThread.CurrentCulture;

        public QueryBoundTests()
        {
            // This must come before SystemDates, which keys the range by the signed-in session's
            // token.
            new Screen("MP01002"); // signs in, as the screens are opened
            // Under en-US the preview's strings read month first, so "12/5/2024" is December 5.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // The range 2000-05-01 to 2099-12-31 holds 12/1/2024 and 12/5/2024, but not 1/1/1999.
            SystemDates(new DateTime(2000, 5, 1), new DateTime(2099, 12, 31));
        }

        public void Dispose()
        {
            // The tables are static and shared by the process, so each test's range is removed
            // rather than left for the next test.
            SystemDates(null, null);
            Thread.CurrentThread.CurrentCulture = __culture;
        }

        /// <summary>Keeps the range for the signed-in session, or forgets it when null.</summary>
        private static void SystemDates(DateTime? min, DateTime? max)
        {
            // A null token is stored under the empty string, and removal uses the same key.
            string session = UserContextGetter.UserContext.calledContext.token ?? string.Empty;
            // GetValue returns the executor's live Hashtables, so writes here change what the
            // executor reads.
            Hashtable mins = (Hashtable)Common.GetField("__minDates", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Hashtable maxs = (Hashtable)Common.GetField("__maxDates", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Only min is tested for null, so a non-null min needs a non-null max, or max.Value
            // throws.
            if (min == null) { mins.Remove(session); maxs.Remove(session); }
            else { mins[session] = min.Value; maxs[session] = max.Value; }
        }

        /// <summary>
        /// A detached one-row table with InvDefine_1 to InvDefine_16 holding "D1" to "D16", so
        /// every value shows which field index it came from.
        /// </summary>
        private static DataRow Item()
        {
            DataTable t = new DataTable();
            for (int i = 1; i <= 16; i++) t.Columns.Add("InvDefine_" + i);
            DataRow row = t.NewRow();
            for (int i = 1; i <= 16; i++) row["InvDefine_" + i] = "D" + i;
            return row;
        }

        /// <summary>
        /// The head row is Item() and there is no body.
        /// </summary>
        private sealed class TotalPart : Schedule_TotalPart
        {
            protected override void LoadBillData(out DataRow headRow, out DataSet bodyDs) { headRow = Item(); bodyDs = null; }
        }

        private sealed class TotalSummary : Schedule_TotalSummary
        {
            private readonly DataRow __head;
            private readonly DataSet __body;

            public TotalSummary(DataRow head, DataSet body)
            {
                __head = head;
                __body = body;
                // The view points at row 0 of the head's table, the same row that LoadBillData
                // returns.
                ParaSchema = new SelsaRo.U8.MPS.UIP.ScheduleQuery.ParaSchema.TotalQueryParaSchema { AboveDetailData = head.Table.DefaultView, AboveDetailCurrentRowIndex = 0 };
            }

            protected override void LoadBillData(out DataRow headRow, out DataSet bodyDs) { headRow = __head; bodyDs = __body; }
        }

        [Fact]
        public void ThePartSummaryShowsTheOnHandQuantityItsBalanceStartsFrom()
        {
            DataTable part = new DataTable();
            part.Columns.Add("PartId", typeof(int));
            part.Columns.Add("SoCode", typeof(string));
            part.Columns.Add("SoSeq", typeof(int));
            part.Columns.Add("SoDId", typeof(int));
            part.Columns.Add("SoType", typeof(byte));
            part.Columns.Add("InvAttr", typeof(int));
            part.Columns.Add("iRounded", typeof(bool));
            part.Columns.Add("iMerge", typeof(bool));
            // One part: id 7 on order line SO1/1, type 1, neither rounded nor merged.
            part.Rows.Add(7, "SO1", 1, 11, (byte)1, 1, false, false);

            DataSet body = new DataSet();
            DataTable periods = body.Tables.Add();
            periods.Columns.Add("SoType", typeof(byte));
            periods.Columns.Add("SoCode", typeof(string));
            periods.Columns.Add("SoSeq", typeof(int));
            periods.Columns.Add("Onhand", typeof(decimal));
            foreach (string qty in new[] { "POSupply", "SUBSupply", "MOSupply", "PlanSupply", "ReplaceQty", "SODemand", "FODemand", "DependentDemand", "CountQty" })
            {
                periods.Columns.Add(qty, typeof(decimal));
            }
            // The period has the same type, code and sequence as the part, and 25 on hand; except
            // SODemand, every quantity column stays DBNull.
            DataRow period = periods.Rows.Add((byte)1, "SO1", 1, 25m);
            period["SODemand"] = 10m;

            TotalSummary summary = new TotalSummary(part.Rows[0], body);
            summary.LoadById(null);
            // Worked number: 25 on hand less 10 of sales-order demand gives a balance of 15, since
            // the other supply and demand columns are null.
            Assert.Equal(15m, (decimal)periods.Rows[0]["CountQty"]);
            // OnHand is exposed as text, so it is parsed before it is compared.
            Assert.Equal(25m, decimal.Parse(summary.OnHand));
        }

        [Fact]
        public void TheForecastPreviewKeepsBothDateBoundsInAMonthFirstFormat()
        {
            // 12/5/2024 sorts after 12/31/2099 as text, 12/1/2024 before 5/1/2000
            MP02002 preview = new MP02002();
            preview.eDocDate = "12/5/2024";
            preview.sDocDate = "12/1/2024";
            // Both dates lie inside the range set in the constructor, so they come back as given.
            Assert.Equal("12/5/2024", preview.eDocDate);
            Assert.Equal("12/1/2024", preview.sDocDate);
            // blank or outside the account's range still means no bound
            preview.eDocDate = string.Empty;
            // 1/1/1999 falls before the 2000-05-01 minimum.
            preview.sDocDate = "1/1/1999";
            Assert.Equal(string.Empty, preview.eDocDate);
            Assert.Equal(string.Empty, preview.sDocDate);
        }

        [Fact]
        public void ThePartScheduleShowsTheFirstUserDefinedFieldOfTheItem()
        {
            TotalPart total = new TotalPart();
            total.LoadById(null);
            // The index picks the column: 1 gives D1 and 15 gives D15.
            Assert.Equal("D1", total.GetInvDefine(1));
            Assert.Equal("D15", total.GetInvDefine(15));
        }
    }
}
