/*
 * Signs in once for the whole class, then runs shop-floor screens through UIPController. Each
 * program is started with a ShowProgram task, and the test's tasks are then run on the same
 * controller. With no database server, tasks that read stop once the account database cannot be
 * opened, so most assertions check that the failure names the database the sign-in points to. The
 * last tests call business-facade classes directly and expect the same kind of database failure.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.SF.BF;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.Exceptions.DAC;
using Xunit;

namespace SF.Tests
{
    /// <summary>
    /// The shop-floor screens as the UI engine runs them: signed in, opened by program code through
    /// UIPController and DPFlowObject. No SQL Server runs here: a task that reads goes through the
    /// SF facade, business object and DAC as far as the account database the sign-in names.
    /// </summary>
    public class ScreenJobTests
    {
        /// <summary>
        /// The static constructor runs once before the first test and stores the sign-in's info and
        /// user token in Cryptography's static fields, so all tests share that one sign-in.
        /// </summary>
        static ScreenJobTests()
        {
            clsLogin login = new clsLogin();
            // Account 001, the year of the date and server localhost match the name
            // "UFDATA_001_2024 on localhost" that the assertions look for.
            login.login("FC", "demo", "", "localhost", "2024-02-01", "001", "");
            Cryptography.LoginInfo = login.GetLoginInfo();
            Cryptography.m_userToken = login.userToken;
        }

        /// <summary>
        /// results[0] holds the ShowProgram result, and results[i + 1] holds the result of
        /// tasks[i].
        /// </summary>
        private static TaskResult[] Run(string program, params Task[] tasks)
        {
            UIPController controller = new UIPController();
            Task open = new Task("ShowProgram");
            // The module is the first two characters of the program code, e.g. FC from FC01002.
            open["ModuleName"] = program.Substring(0, 2);
            open["ProgramName"] = program;
            TaskResult[] results = new TaskResult[tasks.Length + 1];
            // Start comes first and opens the program on a new DPFlowObject; Execute then sends
            // each task, under its own ID, to that controller.
            results[0] = controller.Start(new DPFlowObject(), open);
            for (int i = 0; i < tasks.Length; i++)
            {
                results[i + 1] = controller.Execute(tasks[i], tasks[i].ID);
            }
            return results;
        }

        private static string Errors(TaskResult result)
        {
            // Joins all error texts with spaces so that a single Contains can search them.
            return string.Join(" ", result.Errors.ToArray());
        }

        [Fact]
        public void WorkCentreListReadsTheAccountDatabaseOfTheSignIn()
        {
            TaskResult[] results = Run("FC01002", new Task("GridLoadData"));
            Assert.Equal(TaskResultCode.OK, results[0].State);
            // Opening the program succeeds, and loading the grid fails at the connection to the
            // account database.
            Assert.Equal(TaskResultCode.Error, results[1].State);
            Assert.Contains("U8MDACConnectionException", Errors(results[1]));
            Assert.Contains("UFDATA_001_2024 on localhost", Errors(results[1]));
        }

        [Fact]
        public void ANewResourceIsMadeOnTheScreenWithTheDefaultsOfItsKind()
        {
            TaskResult[] results = Run("FC01004", new Task("New"));
            Assert.Equal(TaskResultCode.OK, results[1].State);
            string head = (string)results[1]["HeadXml"];
            Assert.Contains("<rs:data>", head);
            // The head XML of the new resource holds a data row with ResType, BaseType and FeeType
            // all 1, in that order.
            Assert.Contains("ResType=\"1\" BaseType=\"1\" FeeType=\"1\"", head);
        }

        [Fact]
        public void RoutingQueryReadsTheAccountDatabaseOfTheSignIn()
        {
            TaskResult[] results = Run("FC01007", new Task("Query"));
            Assert.Equal(TaskResultCode.Error, results[1].State);
            Assert.Contains("UFDATA_001_2024 on localhost", Errors(results[1]));
        }

        [Fact]
        public void MoRoutingsAreReadUnderTheDataPermissionsOfTheSignIn()
        {
            // the routing of the first order is asked for with the user's data permissions, which the account database holds
            TaskResult[] results = Run("FC02002", new Task("LoadFirst"));
            Assert.Equal(TaskResultCode.Error, results[1].State);
            Assert.Contains("data permission service could not open the account database of user demo", Errors(results[1]));
        }

        [Fact]
        public void BatchWorkHoursReportTheFailureOfEachNoteAsTheBatchResult()
        {
            Task defaults = new Task("GetProcessData");
            // GetProcessData runs first with an empty ProcessXml, before Process.
            defaults["ProcessXml"] = "";
            TaskResult[] results = Run("FC03004", defaults, new Task("Process"));
            // results[2] is the Process result, reported as a text error that carries the notes'
            // failure.
            Assert.Equal(TaskResultCode.Error, results[2].State);
            Assert.Equal("Text", results[2]["ErrorType"]);
            Assert.Contains("could not open the account database of user demo", Errors(results[2]));
        }

        [Fact]
        public void FacadesRunOnTheServerSideThroughTheDispatcher()
        {
            // the work shift facade, its business object and DAC, called as a screen calls them
            U8MDACConnectionException e = Assert.Throws<U8MDACConnectionException>(
                () => SFExecutor.BFWorkShift_LoadById(1, new SelsaRo.U8.SF.UIP.FC01003()));
            // The exception itself, not a TaskResult, reaches the test, and its message names the
            // account database.
            Assert.Contains("UFDATA_001_2024", e.Message);
        }

        [Fact]
        public void DeletingOperationTransfersOpensTheAccountDatabaseFirst()
        {
            DataSet transfers = new DataSet();
            // One OpTransform row with MoDId 1 is the whole input; any DbException subtype
            // satisfies ThrowsAny.
            transfers.Tables.Add("OpTransform").Columns.Add("MoDId", typeof(int));
            transfers.Tables[0].Rows.Add(1);
            Assert.ThrowsAny<System.Data.Common.DbException>(() => new BFCOMPlusProcess().DeleteTransform(5, transfers));
        }

        [Fact]
        public void AWorkHourLineWhoseSavedQuantityWasEmptyIsChangedAsFarAsTheAccountDatabase()
        {
            DataTable lines = new DataSet().Tables.Add("WorkhrNoteDetail");
            lines.Columns.Add("WorkShiftId", typeof(int));
            lines.Columns.Add("MoRoutingDId", typeof(int));
            lines.Columns.Add("QualifiedQty", typeof(decimal));
            lines.Columns.Add("RefusedQty", typeof(decimal));
            lines.Columns.Add("ScrapQty", typeof(decimal));
            // The quantities start as DBNull, and AcceptChanges makes that their original value;
            // setting QualifiedQty to 5 then leaves the row modified with an empty original.
            lines.Rows.Add(1, 10, null, null, null);
            lines.AcceptChanges();
            lines.Rows[0]["QualifiedQty"] = 5m;
            SelsaRo.U8.Framework.Common.PersistParameterBase param = new SelsaRo.U8.Framework.Common.PersistParameterBase();
            param.DataObject = lines.DataSet;
            Exception e = Assert.ThrowsAny<Exception>(() => new BFSfcProcess().WorkHrNoteSave(param));
            // Either a connection failure or a DbException counts, and e.ToString() is shown if
            // the check fails.
            Assert.True(e is U8MDACConnectionException || e is System.Data.Common.DbException, e.ToString());
        }
    }
}
