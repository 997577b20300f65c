using System;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.MPS.UIP;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.Exceptions.DAC;
using Xunit;

namespace MPS.Tests
{
    /// <summary>
    /// The MPS/MRP screens as the UI engine runs them: signed in, opened through UIPController and
    /// DPFlowObject, their tasks through the executors, facades, business objects and DACs. No SQL
    /// Server runs here: each job goes as far as the account database the sign-in names.
    /// </summary>
    public class PlanningJobTests
    {
        public PlanningJobTests()
        {
            SignIn.Demo();
        }

        private static TaskResult Run(string program, string taskId)
        {
            Task open = new Task("ShowProgram");
            open["ModuleName"] = program.Substring(0, 2);
            open["ProgramName"] = program;
            UIPController controller = new UIPController();
            Assert.Equal(TaskResultCode.OK, controller.Start(new DPFlowObject(), open).State);
            return controller.Execute(new Task(taskId), taskId);
        }

        private static void AssertReachedTheAccountDatabase(TaskResult result)
        {
            Assert.Equal(TaskResultCode.Error, result.State);
            string errors = string.Join(" ", result.Errors.ToArray());
            Assert.Contains("U8MDACConnectionException", errors);
            Assert.Contains("UFDATA_001_2024 on localhost", errors);
        }

        [Fact]
        public void PlanCodeSetupLoadsItsArchiveFromTheAccountDatabase()
        {
            AssertReachedTheAccountDatabase(Run("MP01007", "GridLoadData"));
        }

        [Fact]
        public void ForecastPreviewQueriesTheForecastLinesOfTheAccount()
        {
            AssertReachedTheAccountDatabase(Run("MP02002", "Query"));
        }

        [Fact]
        public void LeadTimeRecalculationRunsThroughTheBasFacadeToTheDatabase()
        {
            AssertReachedTheAccountDatabase(Run("MP03001", "Process"));
        }

        [Fact]
        public void BomCheckQueryAsksTheAccountDatabase()
        {
            AssertReachedTheAccountDatabase(Run("MP03004", "Query"));
        }
    }
}
