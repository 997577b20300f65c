/*
 * Runs DBAccess.ExecUData over a ScriptedSession for a period that crosses a year end, then
 * inspects the recorded SQL. It expects one card-data insert per day into the table named after
 * the period. It also expects the day-result delete and the duty-period key lookup to stop before
 * the same end bound.
 */
using System.Data;
using System.Linq;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.Tools.Biz;
using UFIDA.U8.HR.Framework.Biz;
using Xunit;

namespace HR.Tests
{
    public class UnloadPeriodTests
    {
        /// <summary>
        /// Overriding GetDbSession routes every query and execute of the unload to Db.
        /// </summary>
        class Unload : DBAccess
        {
            public readonly ScriptedSession Db = new ScriptedSession();
            public Unload() : base(new UserSession()) { }
            protected override IDbSession GetDbSession() { return Db; }
        }

        [Fact]
        public void PeriodAcrossTheYearEndIsMovedWithItsDutyPeriodsMatchingItsDayResults()
        {
            var da = new Unload();
            DataTable columns = ScriptedSession.Table("name,xtype", new object[] { "cpsn_num", "231" });
            // Four column-list answers come first, each a single cpsn_num column of xtype 231,
            // followed by one day-result key. They are consumed in the order the unload asks, so
            // changing its query order means changing this script.
            da.Db.Answer(columns, columns, columns, columns, ScriptedSession.Table("pk_hr_tm_dayresult", new object[] { "k1" }));

            Assert.True(da.ExecUData("2024.01(2023-12-26--2024-01-25)", true, true, false, "demo"));

            // every day from December 26th through January 25th is archived
            var cards = da.Db.Executed.Select(c => c.CommandText).Where(t => t.StartsWith("insert hr_tm_OriCardData202401 ")).ToList();
            // The period runs from the 26th of one month through the 25th of the next: 6 days plus
            // 25 days gives 31 inserts. The first insert starts at midnight of the first day.
            Assert.Equal(31, cards.Count);
            Assert.Contains("dDateTime>= '2023-12-26 00:00:00'", cards[0]);
            // day results are archived up to the end date, and so are the duty periods found by their keys
            Assert.Contains("dDutyDate<'2024-01-25 00:00:00'", da.Db.Executed.Select(c => c.CommandText).Last(t => t.StartsWith("delete hr_tm_DayResult ")));
            // The last query sent is the key lookup for day results, bounded like the delete.
            string keys = da.Db.Queries.Last().CommandText;
            Assert.StartsWith("select pk_hr_tm_dayresult from hr_tm_DayResult ", keys);
            Assert.EndsWith("dDutyDate<'2024-01-25 00:00:00'", keys);
        }
    }
}
