using System;
using System.Diagnostics;
using System.IO;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.Exceptions.DAC;
using SelsaRo.U8.WELNOREN.WorkFlow.Util;
using Xunit;

namespace MO.Tests
{
    /// <summary>The base-data facades (BAS) the order screens and business objects call, as far as the account database.</summary>
    public class BaseDataTests
    {
        private const string AccountDatabase = "UFDATA_001_2024 on localhost";

        public BaseDataTests()
        {
            SignIn.Demo();
        }

        /// <summary>What is traced while the action runs: a facade that fails traces its action and the exception.</summary>
        private static string Traced(Action action)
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

        [Fact]
        public void NewOrderCardAsksTheBaseFacadeWhetherAWorkflowControlsTheOrders()
        {
            TaskResult result = null;
            string trace = Traced(delegate
            {
                Task open = new Task("ShowProgram");
                open["ModuleName"] = "MO";
                open["ProgramName"] = "MO02001";
                UIPController controller = new UIPController();
                controller.Start(new DPFlowObject(), open);
                result = controller.Execute(new Task("New"), "New");
            });
            Assert.Equal(TaskResultCode.Error, result.State);
            Assert.Contains("Failure[SelsaRo.U8.BAS.BF.BFBasProcess.ControlByWF: SelsaRo.U8.WELNOREN.Exceptions.DAC.U8MDACConnectionException: The account database "
                + AccountDatabase, trace);
        }

        [Fact]
        public void RemovedEntityGoesToTheEntityRemoverOfTheAccount()
        {
            U8MDACConnectionException e = Assert.Throws<U8MDACConnectionException>(
                () => BASExecutor.BFEntityRemover_Remove(EnumEntityRemoverType.WorkCenter, 7, new U8Context(ClientUserContext.Instance.Context)));
            Assert.Contains(AccountDatabase, e.Message);
        }
    }
}
