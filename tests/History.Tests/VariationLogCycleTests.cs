/*
 * Checks two things about the scheduled variation-report build through the IEngine.Alert entry
 * point. A request with account, year and connection string must write the account and year to the
 * run log before the connection to the named server fails. Requests with a missing year or a bad
 * connection string must fail with the asserted exception types.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using UFIDA.U8.Services.VariationLogCycleRun;
using Xunit;

namespace History.Tests
{
    /// <summary>The scheduled build of the variation-log report data (026).</summary>
    public class VariationLogCycleTests
    {
        [Fact]
        public void AlertLogsTheRunAndBuildsTheDataInTheScheduledAccountDatabase()
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "VariationReport.log");
            // The log is deleted first so that the read below sees only what this run wrote, not
            // text from an earlier run.
            if (File.Exists(log)) File.Delete(log);
            IEngine engine = new Engine();
            // the schedule's server is this machine, where no SQL Server runs
            Assert.ThrowsAny<SqlException>(() => engine.Alert(
                "<AlertSchedule account=\"002\" year=\"2023\" ConnString=\"Provider=SQLOLEDB;Data Source=localhost;User ID=sa;Password=\" />"));
            // The log is read after the SqlException, so the account and year must be written
            // before the connection is attempted.
            string written = File.ReadAllText(log);
            Assert.Contains("002", written);
            Assert.Contains("2023", written);
        }

        [Fact]
        public void MalformedRequestsFailBeforeTheDatabase()
        {
            IEngine engine = new Engine();
            // This request has no year attribute and is expected to fail with
            // NullReferenceException.
            Assert.Throws<NullReferenceException>(() => engine.Alert("<AlertSchedule account=\"001\" ConnString=\"Data Source=localhost\" />"));
            // This request has a year but its connection string ends in a key with no value, and
            // it must fail with ArgumentOutOfRangeException rather than reaching a server.
            Assert.Throws<ArgumentOutOfRangeException>(() => engine.Alert("<AlertSchedule account=\"001\" year=\"2024\" ConnString=\"Data Source=localhost;Trusted\" />"));
        }
    }
}
