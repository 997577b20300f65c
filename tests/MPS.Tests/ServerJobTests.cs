using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.Exceptions.DAC;
using SelsaRo.U8.WELNOREN.WorkFlow.Util;
using Xunit;

namespace MPS.Tests
{
    /// <summary>
    /// Server halves of the jobs as the screens hand them on (plan runs, forecast batch): through the executors of 071, the
    /// MPS and MRP facades and business objects, to the DACs of 089 and 021 and the account database
    /// the sign-in names (no SQL Server runs here).
    /// </summary>
    public class ServerJobTests
    {
        public ServerJobTests()
        {
            SignIn.Demo();
        }

        private static U8Context Caller()
        {
            return new U8Context(ClientUserContext.Instance.Context);
        }

        [Fact]
        public void MpsRunReadsTheRunDateOfItsProjectFromTheAccountDatabase()
        {
            U8MDACConnectionException e = Assert.Throws<U8MDACConnectionException>(
                () => MRPExecutor.BFMrpProcess_MrpProcess(3, EnumPlanType.MPS, Caller()));
            Assert.Contains("UFDATA_001_2024 on localhost", e.Message);
        }

        [Fact]
        public void ClearPlanSelectsTheProjectsOfItsPlanCodesInTheAccountDatabase()
        {
            // the criteria of the clear-plan screen (MP04004, and MQ04004 for MRP)
            Hashtable criteria = new Hashtable();
            criteria["sPlanCode"] = "P01";
            criteria["ePlanCode"] = "P09";
            criteria["sReasonCode"] = string.Empty;
            criteria["eReasonCode"] = string.Empty;
            criteria["ActiveFlag"] = false;
            criteria["PlanType"] = (int)EnumPlanType.MRP;
            U8MDACConnectionException e = Assert.Throws<U8MDACConnectionException>(() => MPSExecutor.BFMps_MP04004(criteria, Caller()));
            Assert.Contains("UFDATA_001_2024 on localhost", e.Message);
        }

        [Fact]
        public void ForecastBatchCloseKeepsEachLinesFailureAndGoesOnToTheNext()
        {
            // the parameter table of the forecast preview's batch (MP02002)
            DataTable lines = new DataTable("ForecastBatch");
            lines.Columns.Add("ForecastID", typeof(int));
            lines.Columns.Add("ForecastDId", typeof(int));
            lines.Columns.Add("Ufts", typeof(byte[]));
            lines.Rows.Add(7, 71, new byte[8]);
            lines.Rows.Add(7, 72, new byte[8]);
            DataSet batch = new DataSet();
            batch.Tables.Add(lines);

            BatchProcessResult result = MPSExecutor.BFForecastBatch_BatchClose(batch, Caller());
            Assert.False(result.HasSuccessResult);
            Assert.Equal(new object[] { 71, 72 }, result.ErrorResult.Keys);
            foreach (DictionaryEntry line in result.ErrorResult.Values)
            {
                Assert.Contains("UFDATA_001_2024 on localhost", ((Exception)line.Value).Message);
            }
        }
    }
}
