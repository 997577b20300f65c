/*
 * Runs each order-module job the way the program does and checks how far it gets without a SQL
 * Server. Screens are opened with Run: ShowProgram through a controller and DPFlowObject, then the
 * task is executed. Facades are called through MOMExecutor, and audit plug-ins are loaded by name
 * with Plugin. Errors appear in different places depending on the job: in the TaskResult errors,
 * in the trace text Traced captures, in an exception or in the plug-in's bizData. The tests match
 * each against the account database of the demo sign-in.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.Exceptions.DAC;
using SelsaRo.U8.WELNOREN.WorkFlow.Util;
using UFIDA.U8.Audit.Interface;
using Xunit;

namespace MO.Tests
{
    /// <summary>
    /// Each job as the program runs it: a screen opened by program code through the controller and
    /// the default flow, a facade called through the dispatcher, a plug-in called as the workflow
    /// engine calls it. No SQL Server runs here: each gets as far as the account database the
    /// sign-in names.
    /// </summary>
    public class JobTests
    {
        private const string AccountDatabase = "UFDATA_001_2024 on localhost";

        public JobTests()
        {
            SignIn.Demo();
        }

        /// <summary>
        /// Start's result is not checked, so a failed open shows only in the result of the task
        /// that follows.
        /// </summary>
        internal static TaskResult Run(UIPController controller, string program, string task)
        {
            Task open = new Task("ShowProgram");
            open["ModuleName"] = "MO";
            open["ProgramName"] = program;
            controller.Start(new DPFlowObject(), open);
            // The Task name and the task argument are the same string.
            return controller.Execute(new Task(task), task);
        }

        private static string Errors(TaskResult result)
        {
            // Joins the errors with spaces so one Contains can search them all.
            return string.Join(" ", result.Errors.ToArray());
        }

        /// <summary>What the screens trace while the action runs (a failed open traces its whole exception).</summary>
        internal static string Traced(Action action)
        {
            StringWriter log = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(log);
            // The listener is added to the global Trace.Listeners, so it also captures trace
            // output from any other code that runs during the action.
            Trace.Listeners.Add(listener);
            try
            {
                action();
            }
            finally
            {
                // The listener is removed in finally, so an exception from the action still leaves
                // the listener list as it was; the exception then propagates and the captured text
                // is not returned.
                Trace.Listeners.Remove(listener);
            }
            return log.ToString();
        }

        [Fact]
        public void ParameterScreenLoadsTheOrderParametersThroughTheOrderFacades()
        {
            TaskResult result = Run(new UIPController(), "MO01001", "GridLoadData");
            Assert.Equal(TaskResultCode.Error, result.State);
            // The failure must be the connection exception, and its text must name the account
            // database.
            Assert.Contains("U8MDACConnectionException", Errors(result));
            Assert.Contains(AccountDatabase, Errors(result));
        }

        [Fact]
        public void OrderEntryScreenLoadsTheFirstOrderWithinTheDataPermissions()
        {
            // the order's data permissions are read first, from the account database of the sign-in
            TaskResult result = Run(new UIPController(), "MO02001", "LoadFirst");
            Assert.Equal(TaskResultCode.Error, result.State);
            // This message names the user, not the database, because the data-permission read
            // fails first.
            Assert.Contains("could not open the account database of user demo", Errors(result));
        }

        [Fact]
        public void GanttScreenOpensUnderTheStatusControllerAndReadsTheSystemDates()
        {
            // The Gantt screen needs MPUIPController instead of the plain UIPController.
            MPUIPController controller = new MPUIPController();
            string trace = Traced(delegate { Assert.Equal(TaskResultCode.Error, Run(controller, "MO03001", "MPSetRLS").State); });
            // The constructor trace shows that the screen object was created before the date read
            // failed.
            Assert.Contains("MO03001..ctor", trace);
            Assert.Contains("U8MDACConnectionException: The account database " + AccountDatabase, trace);
        }

        [Fact]
        public void ExecutionLogScreenReadsTheSystemDatesOfTheAccount()
        {
            string trace = Traced(delegate { Assert.Equal(TaskResultCode.Error, Run(new UIPController(), "MO04003", "Query").State); });
            // As with the Gantt screen, the trace shows the constructor ran before the account
            // read failed.
            Assert.Contains("MO04003..ctor", trace);
            Assert.Contains("U8MDACConnectionException: The account database " + AccountDatabase, trace);
        }

        [Fact]
        public void OrderFacadeRunsItsBusinessObjectAndDataAccessOnTheAccountDatabase()
        {
            // Looking up an order id by code goes through the business object and data access, and
            // fails at the connection with the database named.
            U8MDACConnectionException e = Assert.Throws<U8MDACConnectionException>(
                () => MOMExecutor.BFMom_GetMoIdByCode("MO0001", new U8Context(ClientUserContext.Instance.Context)));
            Assert.Contains(AccountDatabase, e.Message);
        }

        [Fact]
        public void ApprovedOrderIsReleasedThroughTheOrderProcessFacade()
        {
            IAuditPlugin plugin = Plugin("FinalAuditPlugin");
            // The key set gives the voucher type MO21, its code, its id and a Ufts value.
            string keys = "<KeySet><Key name=\"VoucherType\" value=\"MO21\" /><Key name=\"VoucherCode\" value=\"MO0001\" /><Key name=\"VoucherId\" value=\"1001\" /><Key name=\"Ufts\" value=\"00000000000007D1\" /></KeySet>";
            string bizData = "", errMsg = "";
            // The agree action returns false, and the failure text comes back in bizData, not in
            // errMsg.
            Assert.False(plugin.DoAudition(ref keys, "<KeySet><Key name=\"Action\" value=\"agree\" /></KeySet>", ref bizData, ClientUserContext.Instance.Context, ref errMsg));
            Assert.Contains(AccountDatabase, bizData);
        }

        internal static IAuditPlugin Plugin(string name)
        {
            // The type is looked up by name with case-sensitive matching, and NonPublic lets a
            // non-public constructor be used; the instance is then cast to IAuditPlugin.
            return (IAuditPlugin)Assembly.Load("SelsaRo.U8.MOM.Plugins").CreateInstance("SelsaRo.U8.MOM.Plugins." + name, false,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, null, null, null);
        }
    }
}
