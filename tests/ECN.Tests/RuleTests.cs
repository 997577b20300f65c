/*
 * Runs the change executor and the audit plug-ins directly, outside the screens, to check their
 * refusals and error paths. Each path either stops before any database work or fails at the
 * account database or at the data permission check.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.Exceptions.DAC;
using SelsaRo.U8.WELNOREN.WorkFlow.Util;
using UFIDA.U8.Audit.Interface;
using Xunit;

namespace ECN.Tests
{
    /// <summary>The rules and error paths the engineering change jobs rest on.</summary>
    public class RuleTests
    {
        public RuleTests()
        {
            JobTests.SignIn();
        }

        [Fact]
        public void NewApplicationWithoutLinesIsRefusedBeforeItIsWritten()
        {
            // what the application screen's Save hands over for a new application with no lines
            EcnApplyDs ds = new EcnApplyDs();
            // One header row and no lines: the save refuses it with message code U8.ECN.1012001.
            ds.EcnApply.Rows.Add(ds.EcnApply.NewRow());
            UFBusinessException e = Assert.Throws<UFBusinessException>(
                () => ECNExecutor.BFEcnProcess_SaveEcnApply(ds, null, new U8Context(ClientUserContext.Instance.Context)));
            Assert.Contains("U8.ECN.1012001", e.ToString());
        }

        [Fact]
        public void BatchBomChangeReportsEachFailedBomAndGoesOnWithTheNext()
        {
            DataTable processInfo = new DataTable();
            processInfo.Columns.Add("BomId", typeof(int));
            processInfo.Columns.Add("applydid", typeof(int));
            processInfo.Columns.Add("ufts", typeof(byte[]));
            // Two BOM rows with no timestamp, each of which is processed on its own.
            processInfo.Rows.Add(11, 21, null);
            processInfo.Rows.Add(12, 22, null);
            BatchProcessResult result = ECNExecutor.BFEcnBomBatch_BatchBomDelete(processInfo, new U8Context(ClientUserContext.Instance.Context));
            Assert.Equal(2, result.ErrorResult.Count);
            Assert.Equal(0, result.SuccessResult.Count);
            // Each value is itself an entry whose Value is the exception of one failed BOM; both
            // fail on data permissions and none succeeds, so a failure does not stop the next BOM.
            foreach (DictionaryEntry error in result.ErrorResult.Values)
            {
                Assert.Contains(JobTests.DataPermissions, ((Exception)error.Value).Message);
            }
        }

        [Fact]
        public void FinalAuditRefusesOtherVoucherTypesAndUnknownActions()
        {
            IAuditPlugin plugin = JobTests.Plugin("FinalAuditPlugin");
            string keys = JobTests.Keys("MO21"), bizData = "", errMsg = "";
            // The final audit checks the voucher type first and names the wrong one in bizData; an
            // unknown action such as "forward" is refused the same way and named.
            Assert.False(plugin.DoAudition(ref keys, JobTests.Action("agree"), ref bizData, ClientUserContext.Instance.Context, ref errMsg));
            Assert.Contains("VoucherType:MO21", bizData);
            keys = JobTests.Keys("EC21");
            Assert.False(plugin.DoAudition(ref keys, JobTests.Action("forward"), ref bizData, ClientUserContext.Instance.Context, ref errMsg));
            Assert.Contains("forward", bizData);
        }

        [Fact]
        public void UndoingTheFinalAuditFirstReadsTheWorkflowStateOfTheApplication()
        {
            IAuditPlugin plugin = JobTests.Plugin("FinalAuditPlugin");
            string keys = JobTests.Keys("EC21"), bizData = "", errMsg = "";
            // Undoing first reads the application's workflow state from the account database, so
            // it fails there.
            Assert.False(plugin.UndoAudition(ref keys, JobTests.Action("agree"), ref bizData, ClientUserContext.Instance.Context, ref errMsg));
            Assert.Contains(JobTests.AccountDatabase, bizData);
        }

        [Fact]
        public void AuditStepLeavesTheApplicationOnAgreeAndCountsAReturnOnReject()
        {
            IAuditPlugin plugin = JobTests.Plugin("AuditPlugin");
            string keys = JobTests.Keys("EC21"), bizData = "", errMsg = "";
            // Agree and disagree succeed without touching the database; reject needs data
            // permissions and throws, and an action the plug-in does not know throws
            // NotSupportedException. keys and bizData are passed by ref and carried from call to
            // call.
            Assert.True(plugin.DoAudition(ref keys, JobTests.Action("agree"), ref bizData, ClientUserContext.Instance.Context, ref errMsg));
            Assert.True(plugin.DoAudition(ref keys, JobTests.Action("disagree"), ref bizData, ClientUserContext.Instance.Context, ref errMsg));
            Exception rejected = Assert.Throws<ApplicationException>(() => plugin.DoAudition(ref keys, JobTests.Action("reject"), ref bizData, ClientUserContext.Instance.Context, ref errMsg));
            Assert.Contains(JobTests.DataPermissions, rejected.Message);
            Assert.Throws<NotSupportedException>(() => plugin.DoAudition(ref keys, JobTests.Action("forward"), ref bizData, ClientUserContext.Instance.Context, ref errMsg));
        }
    }
}
