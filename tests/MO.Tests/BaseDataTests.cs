/*
 * Calls the base-data facades through the order card and through BASExecutor after the shared demo
 * sign-in. In both cases the test expects the failure to name the account database, with no SQL
 * Server to reach. The failure is read from the trace of a New on the order-entry screen, or from
 * the exception thrown directly.
 */
using System;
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
        /// <summary>
        /// The database part of the message, which the assertions match against.
        /// </summary>
        private const string AccountDatabase = "UFDATA_001_2024 on localhost";

        public BaseDataTests()
        {
            SignIn.Demo();
        }

        [Fact]
        public void NewOrderCardAsksTheBaseFacadeWhetherAWorkflowControlsTheOrders()
        {
            TaskResult result = null;
            // a facade that fails traces its action and the exception
            string trace = JobTests.Traced(delegate { result = JobTests.Run(new UIPController(), "MO02001", "New"); });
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
