/*
 * Checks the rules and failure paths under the production order jobs. Each test builds typed
 * datasets in memory, wraps them in entities, loads plug-ins or opens screens, and asserts the
 * result. Any path that needs SQL is expected to fail with a connection error naming the account
 * database UFDATA_001_2024, which shows the call got that far. Failed business checks are told
 * apart by the error number that ErrorNo reads.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.Exceptions.DAC;
using UFIDA.U8.Audit.Interface;
using Xunit;

namespace MO.Tests
{
    /// <summary>The rules and error paths the order jobs rest on: entity rules, the plug-ins' answers, the status controller, the SQL.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Each test instance calls Demo, but Demo returns at once after its first successful
        /// login, so the process signs in only once.
        /// </summary>
        public RuleTests()
        {
            SignIn.Demo();
        }

        /// <summary>
        /// The cast to UFException throws InvalidCastException for any other exception type, which
        /// would fail the test instead of yielding a number.
        /// </summary>
        private static int ErrorNo(Exception e)
        {
            return ((SelsaRo.U8.Framework.Exceptions.UFException)e).ErrorNo;
        }

        /// <summary>The MO parameters as MO01001 loads them (one Parameter row), no log status chosen.</summary>
        private static MomParameterDs Parameters()
        {
            MomParameterDs ds = new MomParameterDs();
            MomParameterDs.ParameterRow row = ds.Parameter.NewParameterRow();
            row.Id = 1;
            ds.Parameter.AddParameterRow(row);
            // AcceptChanges leaves the row Unchanged, so the RowState check after the refused
            // saves can show that a refused Save wrote nothing.
            ds.AcceptChanges();
            return ds;
        }

        [Fact]
        public void OrderLogStatusesMustBeChosenFromTheOpenStatusUp()
        {
            MomParameterDs ds = Parameters();
            // The options object reads and writes the single Parameter row of ds, so the second
            // wrapper built after Save sees what Save stored.
            ManufactureOptions options = new ManufactureOptions(ds);

            // logging changes in the new status needs the two later ones chosen too
            options.MoLogNAStatus = true;
            Assert.Equal(-1019943, ErrorNo(Assert.Throws<CheckException>(() => options.Save())));
            options.MoLogFMStatus = true;
            options.MoLogOPStatus = false;
            // New and first-made chosen but open not chosen gives the same error number as new
            // alone.
            Assert.Equal(-1019943, ErrorNo(Assert.Throws<CheckException>(() => options.Save())));
            options.MoLogNAStatus = false;
            // With new cleared, first-made chosen without open is a different rule and gets a
            // different number, -1019944.
            Assert.Equal(-1019944, ErrorNo(Assert.Throws<CheckException>(() => options.Save())));
            Assert.Equal(DataRowState.Unchanged, ds.Parameter[0].RowState);

            options.MoLogOPStatus = true;
            // First-made plus open, without new, is the accepted combination.
            options.Save();
            // A fresh wrapper over the same dataset proves the flags went into the row, not just
            // into the first options object.
            ManufactureOptions saved = new ManufactureOptions(ds);
            Assert.False(saved.MoLogNAStatus);
            Assert.True(saved.MoLogFMStatus);
            Assert.True(saved.MoLogOPStatus);
        }

        [Fact]
        public void NewOrderCodeIsCheckedOnlyOnceTheOrderIsStored()
        {
            MOrderDs ds = new MOrderDs();
            MOrderDs.OrderRow row = ds.Order.NewOrderRow();
            row.MoId = 1;
            row.MoCode = "MO0001";
            // The row is only Added here, so the next assignment changes the code without any
            // lookup.
            ds.Order.AddOrderRow(row);
            MOrder order = new MOrder(ds);
            order.MoCode = "MO0002";
            Assert.Equal("MO0002", order.MoCode);

            // a stored order asks the order facade whether another order has the code
            ds.AcceptChanges();
            // After AcceptChanges the setter has to ask the database, and the connection failure
            // surfaces from the property setter itself.
            U8MDACConnectionException e = Assert.Throws<U8MDACConnectionException>(() => order.MoCode = "MO0003");
            Assert.Contains("UFDATA_001_2024", e.Message);
            // The code is still MO0002, so the setter assigns only after its check passes.
            Assert.Equal("MO0002", order.MoCode);
        }

        [Fact]
        public void SubstituteFactorMustBePositive()
        {
            MOrderDs ds = new MOrderDs();
            MOrderDs.MoAllocateSubsRow row = ds.MoAllocateSubs.NewMoAllocateSubsRow();
            row.MoallocateSubId = "1";
            // The starting factor goes in through the column indexer, so the row already holds 1
            // before the entity wraps it.
            row["Factor"] = 1m;
            ds.MoAllocateSubs.AddMoAllocateSubsRow(row);
            MoallocateSub sub = new MoallocateSub(row);

            // Zero is refused with -1019904 and leaves the stored factor at 1; a positive fraction
            // such as 2.5 is kept exactly.
            Assert.Equal(-1019904, ErrorNo(Assert.Throws<CheckException>(() => sub.Factor = 0m)));
            Assert.Equal(1m, sub.Factor);
            sub.Factor = 2.5m;
            Assert.Equal(2.5m, sub.Factor);
        }

        /// <summary>
        /// The voucher key set the audit plug-ins read: voucher type, code, id and timestamp.
        /// </summary>
        private const string Order = "<KeySet><Key name=\"VoucherType\" value=\"MO21\" /><Key name=\"VoucherCode\" value=\"MO0001\" /><Key name=\"VoucherId\" value=\"1001\" /><Key name=\"Ufts\" value=\"00000000000007D1\" /></KeySet>";

        /// <summary>
        /// The action name is pasted into the XML as it stands, so it must be a plain word without
        /// quotes.
        /// </summary>
        private static string Action(string name)
        {
            return "<KeySet><Key name=\"Action\" value=\"" + name + "\" /></KeySet>";
        }

        [Fact]
        public void FinalStepAnswersAnUnknownActionOrVoucherTypeWithFalseAndTheReason()
        {
            IAuditPlugin plugin = JobTests.Plugin("FinalAuditPlugin");
            string keys = Order, bizData = "", errMsg = "";
            // The refusal comes back as a false return, with the reason written into bizData, not
            // errMsg.
            Assert.False(plugin.DoAudition(ref keys, Action("forward"), ref bizData, ClientUserContext.Instance.Context, ref errMsg));
            Assert.Contains("无法识别的 审核动作", bizData);

            // only production orders (MO21) are released on approval
            keys = Order.Replace("MO21", "MO22");
            bizData = "";
            // The reason is not empty and does not mention the account database, so an MO22
            // voucher is refused before any database access.
            Assert.False(plugin.DoAudition(ref keys, Action("agree"), ref bizData, ClientUserContext.Instance.Context, ref errMsg));
            Assert.DoesNotContain("UFDATA", bizData);
            Assert.NotEqual("", bizData);
        }

        [Fact]
        public void FinalStepUndoChoosesItsWayFromTheStoredFlowState()
        {
            IAuditPlugin plugin = JobTests.Plugin("FinalAuditPlugin");
            string keys = Order, bizData = "", errMsg = "";
            // Undo goes to the database first, and the failed connection comes back as false with
            // the account database named in bizData.
            Assert.False(plugin.UndoAudition(ref keys, Action("agree"), ref bizData, ClientUserContext.Instance.Context, ref errMsg));
            Assert.Contains("UFDATA_001_2024", bizData);
        }

        [Fact]
        public void IntermediateStepPassesAgreeThroughAndThrowsOnAnUnknownAction()
        {
            IAuditPlugin plugin = JobTests.Plugin("AuditPlugin");
            string keys = Order, bizData = "", errMsg = "";
            // The intermediate plug-in answers true to both agree and disagree without touching
            // the database.
            Assert.True(plugin.DoAudition(ref keys, Action("agree"), ref bizData, ClientUserContext.Instance.Context, ref errMsg));
            Assert.True(plugin.DoAudition(ref keys, Action("disagree"), ref bizData, ClientUserContext.Instance.Context, ref errMsg));
            // Unlike the final step, an unknown action here throws NotSupportedException instead
            // of returning false.
            Assert.Throws<NotSupportedException>(() => plugin.DoAudition(ref keys, Action("forward"), ref bizData, ClientUserContext.Instance.Context, ref errMsg));
            Assert.True(plugin.UndoAudition(ref keys, Action("agree"), ref bizData, ClientUserContext.Instance.Context, ref errMsg));
        }

        [Fact]
        public void StatusTaskOnAScreenWithoutStatusCommandsIsAnError()
        {
            MPUIPController controller = new MPUIPController();
            Task open = new Task("ShowProgram");
            open["ModuleName"] = "MO";
            open["ProgramName"] = "MO01001";
            controller.Start(new DPFlowObject(), open);
            // MPSetRLS runs on MO01001, a screen without status commands; the controller catches
            // the failed cast and reports it as an Error result instead of throwing.
            TaskResult result = controller.Execute(new Task("MPSetRLS"), "MPSetRLS");
            Assert.Equal(TaskResultCode.Error, result.State);
            Assert.Contains("Specified cast is not valid", string.Join(" ", result.Errors.ToArray()));
        }

        [Fact]
        public void ChosenOrderLinesReachTheProcessQueriesAsParameters()
        {
            SqlCmdCollection commands = SqlCmdCollection.Create("MO", "SQLCMomProcess");
            Hashtable chosen = new Hashtable();
            chosen["Ids"] = "(10, 11)";
            // The chosen ids come in as one bracketed string, "(10, 11)", under the key Ids.
            SqlCommand cmd = commands.GetCommand("GetMOProcessCLSData", chosen);
            // The two ids become @Id0 and @Id1, and @Id1 carries the number 11, not text.
            Assert.Contains("d.MoDId in (@Id0, @Id1)", cmd.CommandText);
            Assert.Equal(11, cmd.Parameters["@Id1"].Value);

            // anything but a list of numbers is refused before it reaches SQL
            chosen["Ids"] = "(10) or 1=1";
            // Record.Exception captures the failure, and GetBaseException reaches the innermost
            // exception, so the check holds whether or not GetCommand wraps the FormatException.
            Exception e = Record.Exception(() => commands.GetCommand("GetMOProcessCLSData", chosen));
            Assert.IsType<FormatException>(e.GetBaseException());
        }
    }
}
