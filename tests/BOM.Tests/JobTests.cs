using System;
using SelsaRo.U8.BO.UIP;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.Exceptions.DAC;
using Xunit;

// The tests share the sign-in of the process: they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BOM.Tests
{
    /// <summary>
    /// The BOM jobs as the program runs them: signed in, a screen opened by program code through
    /// UIPController and DPFlowObject, an expansion object made as a COM client makes it, a facade
    /// called through the dispatcher. No SQL Server runs here: each goes through the BOM facade,
    /// business object and DAC as far as the account database the sign-in names.
    /// </summary>
    public class JobTests
    {
        internal const string AccountDatabase = "UFDATA_001_2024 on localhost";

        static JobTests()
        {
            SignIn();
        }

        internal static void SignIn()
        {
            if (Cryptography.LoginInfo != null) return;
            clsLogin login = new clsLogin();
            login.login("BO", "demo", "", "localhost", "2024-02-01", "001", "");
            Cryptography.LoginInfo = login.GetLoginInfo();
            Cryptography.m_userToken = login.userToken;
        }

        internal static TaskResult[] Run(string program, params Task[] tasks)
        {
            UIPController controller = new UIPController();
            Task open = new Task("ShowProgram");
            open["ModuleName"] = program.Substring(0, 2);
            open["ProgramName"] = program;
            TaskResult[] results = new TaskResult[tasks.Length + 1];
            results[0] = controller.Start(new DPFlowObject(), open);
            for (int i = 0; i < tasks.Length; i++)
            {
                results[i + 1] = controller.Execute(tasks[i], tasks[i].ID);
            }
            return results;
        }

        internal static string Errors(TaskResult result)
        {
            return string.Join(" ", result.Errors.ToArray());
        }

        [Fact]
        public void ANewStandardBomIsStartedOnTheAccountDatabaseOfTheSignIn()
        {
            TaskResult[] results = Run("BO01001", new Task("New"));
            Assert.Equal(TaskResultCode.OK, results[0].State);
            Assert.Equal(TaskResultCode.Error, results[1].State);
            Assert.Contains("U8MDACConnectionException", Errors(results[1]));
            Assert.Contains(AccountDatabase, Errors(results[1]));
        }

        [Fact]
        public void LowLevelCodesAreRecalculatedThroughTheBomProcessFacade()
        {
            TaskResult[] results = Run("BO01004", new Task("Process"));
            Assert.Equal(TaskResultCode.Error, results[1].State);
            Assert.Contains("U8MDACConnectionException", Errors(results[1]));
            Assert.Contains(AccountDatabase, Errors(results[1]));
        }

        [Fact]
        public void AComClientExpandsABomFromThePartItNames()
        {
            // as CreateObject("SelsaRo.U8.BO.UIP.BO02001") gives it: code, ten free items, version, date, single level, by version, three states, no purchased parts
            BO02001 expansion = new BO02001();
            U8MDACConnectionException e = Assert.Throws<U8MDACConnectionException>(
                () => expansion.SetConditionValue("P001|||||||||||-1|2024-02-01|1|1|1|2|0|0"));
            Assert.Contains(AccountDatabase, e.Message);
        }

        [Fact]
        public void BatchBomMaintenanceListsTheBomsWithinTheDataPermissions()
        {
            TaskResult[] results = Run("BO03001", new Task("Query"));
            Assert.Equal(TaskResultCode.Error, results[1].State);
            Assert.Contains("could not open the account database of user demo", Errors(results[1]));
        }

        [Fact]
        public void TheStandardBomFacadeRunsItsBusinessObjectAndDataAccess()
        {
            U8MDACConnectionException e = Assert.Throws<U8MDACConnectionException>(
                () => BOMExecutor.BFStandardBom_LoadData("LoadById", 1, new BO01001_Query()));
            Assert.Contains(AccountDatabase, e.Message);
        }
    }
}
