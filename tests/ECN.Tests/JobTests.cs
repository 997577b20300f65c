using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.Exceptions.DAC;
using SelsaRo.U8.WELNOREN.WorkFlow.Util;
using UFIDA.U8.Audit.Interface;
using Xunit;

// The tests share the sign-in and the trace listeners of the process: they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ECN.Tests
{
    /// <summary>
    /// Each engineering change job as the program runs it: a screen opened by program code through
    /// the controller and the default flow (a screen method through GeneralTask, as the UI engine
    /// sends it), a plug-in called as the workflow engine calls it. No SQL Server runs here: each
    /// gets through 071's ECNExecutor, the ECN facades, business objects and DACs as far as the
    /// account database the sign-in names.
    /// </summary>
    public class JobTests
    {
        internal const string AccountDatabase = "UFDATA_001_2024 on localhost";
        internal const string DataPermissions = "could not open the account database of user demo";

        private static bool __signedIn;

        public JobTests()
        {
            SignIn();
        }

        /// <summary>The client sign-in the screens, facades and plug-ins run under (account 001 on this machine, 2024).</summary>
        internal static void SignIn()
        {
            if (__signedIn) return;
            clsLogin login = new clsLogin();
            login.login("EC", "demo", "", "localhost", "2024-02-01", "001", "");
            Cryptography.LoginInfo = login.GetLoginInfo();
            Cryptography.m_userToken = login.userToken;
            __signedIn = true;
        }

        /// <summary>Opens the program, then runs the tasks: the controller's own, else the screen's method through GeneralTask.</summary>
        internal static TaskResult[] Run(string program, params Task[] tasks)
        {
            UIPController controller = new UIPController();
            Task open = new Task("ShowProgram");
            open["ModuleName"] = "EC";
            open["ProgramName"] = program;
            TaskResult[] results = new TaskResult[tasks.Length + 1];
            results[0] = controller.Start(new DPFlowObject(), open);
            for (int i = 0; i < tasks.Length; i++)
            {
                string param = typeof(UIPController).GetMember(tasks[i].ID).Length > 0 ? tasks[i].ID : "GeneralTask";
                results[i + 1] = controller.Execute(tasks[i], param);
            }
            return results;
        }

        internal static string Errors(TaskResult result)
        {
            return string.Join(" ", result.Errors.ToArray());
        }

        /// <summary>What the screens trace while the action runs (a failed open traces its whole exception).</summary>
        internal static string Traced(Action action)
        {
            StringWriter log = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(log);
            Trace.Listeners.Add(listener);
            try
            {
                action();
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            return log.ToString();
        }

        private static void AssertReachesTheAccountDatabase(TaskResult result)
        {
            Assert.Equal(TaskResultCode.Error, result.State);
            Assert.Contains("U8MDACConnectionException", Errors(result));
            Assert.Contains(AccountDatabase, Errors(result));
        }

        [Fact]
        public void GradeScreenLoadsTheGradesThroughTheEcnFacades()
        {
            TaskResult[] results = Run("EC01001", new Task("GridLoadData"));
            Assert.Equal(TaskResultCode.OK, results[0].State);
            AssertReachesTheAccountDatabase(results[1]);
        }

        [Fact]
        public void ReasonScreenLoadsTheReasonsThroughTheEcnFacades()
        {
            AssertReachesTheAccountDatabase(Run("EC01002", new Task("GridLoadData"))[1]);
        }

        [Fact]
        public void ApplicationIsSubmittedAuditedClosedAndOpenedFromItsScreen()
        {
            TaskResult[] results = Run("EC02001", new Task("New"), new Task("Submit"), new Task("Audit"), new Task("Close"), new Task("Open"));
            Assert.Equal(TaskResultCode.OK, results[1].State);
            for (int i = 2; i < results.Length; i++)
            {
                // each state change is made as far as the user's data permissions allow, which the account database holds
                Assert.Equal(TaskResultCode.Error, results[i].State);
                Assert.Contains(DataPermissions, Errors(results[i]));
            }
        }

        [Fact]
        public void ApplicationScreenAsksItsNavigationOfTheApplicationDac()
        {
            // the first and last application, which the account database holds
            string trace = Traced(delegate { Assert.Equal(TaskResultCode.Error, Run("EC02001", new Task("GetVoucherPointSign"))[1].State); });
            Assert.Contains("SelsaRo.U8.ECN.DAC.DACEcnApply", trace);
            Assert.Contains("U8MDACConnectionException: The account database " + AccountDatabase, trace);
        }

        [Fact]
        public void NotesOfAnApplicationAreListedFromTheAccountDatabase()
        {
            AssertReachesTheAccountDatabase(Run("EC02001_RQECNNote", new Task("RelListLoadData"))[1]);
        }

        [Fact]
        public void NoteScreenLoadsTheFirstNote()
        {
            AssertReachesTheAccountDatabase(Run("EC02002", new Task("LoadFirst"))[1]);
        }

        [Fact]
        public void ProcessingRecordsAndBatchAuditReadTheSystemDatesOfTheAccount()
        {
            foreach (string program in new string[] { "EC02003", "EC03000" })
            {
                string trace = Traced(delegate { Assert.Equal(TaskResultCode.Error, Run(program, new Task("Query"))[1].State); });
                Assert.Contains(program + "..ctor", trace);
                Assert.Contains("U8MDACConnectionException: The account database " + AccountDatabase, trace);
            }
        }

        [Fact]
        public void ChangedBomIsReadThroughTheEcnBomFacade()
        {
            // the ECN BOM card (EC03001) is not in the code: its facade, as the routing screen calls it
            U8MDACConnectionException e = Assert.Throws<U8MDACConnectionException>(
                () => ECNExecutor.BFEcnStandardBom_LoadData("LoadFirst", 0, new U8Context(ClientUserContext.Instance.Context)));
            Assert.Contains(AccountDatabase, e.Message);
        }

        [Fact]
        public void RoutingScreenLoadsTheFirstChangedRouting()
        {
            AssertReachesTheAccountDatabase(Run("EC03002", new Task("LoadFirst"))[1]);
        }

        [Fact]
        public void BatchBomChangeListsTheBomsWithinTheDataPermissions()
        {
            TaskResult result = Run("EC03003", new Task("Query"))[1];
            Assert.Equal(TaskResultCode.Error, result.State);
            Assert.Contains(DataPermissions, Errors(result));
        }

        [Fact]
        public void ApprovedApplicationIsAuditedThroughTheApplicationFacade()
        {
            IAuditPlugin plugin = Plugin("FinalAuditPlugin");
            string keys = Keys("EC21");
            string bizData = "", errMsg = "";
            Assert.False(plugin.DoAudition(ref keys, Action("agree"), ref bizData, ClientUserContext.Instance.Context, ref errMsg));
            Assert.Contains(DataPermissions, bizData);
        }

        internal static IAuditPlugin Plugin(string name)
        {
            return (IAuditPlugin)Assembly.Load("SelsaRo.U8.ECN.Plugins").CreateInstance("SelsaRo.U8.ECN.Plugins." + name);
        }

        internal static string Keys(string voucherType)
        {
            return "<KeySet><Key name=\"VoucherType\" value=\"" + voucherType + "\" /><Key name=\"VoucherCode\" value=\"EC0001\" /><Key name=\"VoucherId\" value=\"1001\" /><Key name=\"Ufts\" value=\"00000000000007D1\" /></KeySet>";
        }

        internal static string Action(string action)
        {
            return "<KeySet><Key name=\"Action\" value=\"" + action + "\" /></KeySet>";
        }
    }
}
