/*
 * Drives the client side from the start of the module to opening a screen. StartModule passes a
 * session through the start flow, and later controllers and facades use that session. Each test
 * checks which screen state a flow picks and that opening stops at the sign-in. The refusal is
 * reported in TaskResult.Errors rather than thrown. Because the session left by StartModule is
 * shared, the class sits in the SignIn collection, so xUnit does not run it alongside other tests
 * that set sign-in state. The facade tests edit typed vouchers in memory to check line numbering
 * and copying.
 */
using System;
using System.Collections;
using SelsaRo.U8.EX.Client;
using SelsaRo.U8.EX.Client.Controller;
using SelsaRo.U8.EX.Client.Flow;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.DataModel.Archives;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.Server.BusinessFacade.Archives;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.UIProcess;
using Xunit;

namespace EX.Tests
{
    /// <summary>
    /// The EX client jobs (070) as the program joins them: the module's start flow takes the session,
    /// a screen's flow picks the screen and its controller opens it through the facades, business
    /// objects and persistence, up to the sign-in of the session, which is refused here.
    /// </summary>
    [Collection("SignIn")]
    public class ClientJobTests
    {
        /// <summary>
        /// Builds the session the start flow expects under the PRODUCTCONTEXT key. Every test that
        /// opens a screen or signs a facade calls this first.
        /// </summary>
        internal static void StartModule()
        {
            ProductContext session = new ProductContext();
            session.calledContext.token = "ex-token";
            session.calledContext.subId = "EX";
            Task start = new Task("Start");
            start["PRODUCTCONTEXT"] = session;
            new StartFlow().Start(start);
        }

        private static T Signed<T>(T bf) where T : IContextContainer
        {
            // Hands the facade the session left by StartModule, so this must run after
            // StartModule.
            LoginProductContext.SetContext(bf);
            return bf;
        }

        private static string Errors(TaskResult result)
        {
            ArrayList text = new ArrayList();
            foreach (Error e in result.Errors) text.Add(e.ToString());
            // Joins the error texts with " | " so that one Contains searches them all. No errors
            // gives an empty string.
            return string.Join(" | ", (string[])text.ToArray(typeof(string)));
        }

        [Fact]
        public void TheQuotationCardOpensUpToTheSignInOfItsSession()
        {
            StartModule();
            // The controller settles on QuotationVoucher before loading, and the failed load at
            // sign-in shows up as an error on the result.
            TaskResult result = new QuotationController().Start(new QuotationFlow(), new Task("Open"));
            Assert.Equal("QuotationVoucher", result.State);
            Assert.Contains("usertoken is not valid", Errors(result));
        }

        [Fact]
        public void AVoucherFlowPicksTheScreenAndCarriesTheVoucherItOpens()
        {
            Task audit = new Task("Open");
            audit["Type"] = "Audit";
            // Type Audit sends the order flow to its audit list screen.
            Assert.Equal("OrderListAudit", new OrderFlow().Start(audit).State);

            Task uniquery = new Task("Open");
            uniquery["Type"] = "uniquery";
            // The ID arrives as the string "42" and comes back on the result as the integer 42.
            uniquery["ID"] = "42";
            TaskResult opened = new ConsignmentFlow().Start(uniquery);
            Assert.Equal("ConsignmentVoucher", opened.State);
            Assert.Equal(42, opened["ID"]);

            Task nothing = new Task("Open");
            nothing["Type"] = "uniquery";
            // A uniquery open without an ID picks no screen, so State stays null.
            Assert.Null(new OrderFlow().Start(nothing).State);
        }

        [Fact]
        public void ThePhasesOpenUpToTheSignInOfTheSession()
        {
            StartModule();
            TaskResult result = new PhaseControllser().Start(new PhaseFlow(), new Task("Open"));
            Assert.Equal("PhaseVoucher", result.State);
            Assert.Contains("usertoken is not valid", Errors(result));
        }

        [Fact]
        public void TheIncotermsListOpensUpToTheSignInOfTheSession()
        {
            StartModule();
            TaskResult result = new ArcIncotermsListController().Start(new ArcIncotermsFlow(), new Task("Open"));
            // The list carries its archive type EX41 on the result even though loading then fails
            // at sign-in.
            Assert.Equal("EX41", result["ArcType"]);
            Assert.Contains("usertoken is not valid", Errors(result));
        }

        [Fact]
        public void TheComboListOfThePlanDateFieldsAsksForNothing()
        {
            StartModule();
            Task task = new Task("GetComboxContext");
            task["FIELDNAME"] = "cplandatefield";
            // For the plan-date field the controller answers OK with no COMBOXCONTEXT on the
            // result and no errors.
            TaskResult result = new ProcessPlanController().Execute(task, "GetComboxContext");
            Assert.Equal("OK", result.State);
            Assert.False(result.Contains("COMBOXCONTEXT"));
            Assert.Equal(0, result.Errors.Count);
        }

        [Fact]
        public void AConsignmentWithoutLinesIsNotSaved()
        {
            StartModule();
            UFDataSet data = new Consignment();
            ((Consignment)data).consignmentHeader.ccuscode = "C01";
            // A header with a customer but no lines is refused with the zero-rows key, not with
            // the sign-in refusal.
            UFBizException e = Assert.Throws<UFBizException>(() => Signed(new ConsignmentBF()).Save(ref data));
            Assert.Equal("SelsaRo.U8.EX.Fare.DetailRowsIsZero", e.Message);
        }

        [Fact]
        public void ConsignmentLinesAreAddedAndCopiedWithTheNextRowNumber()
        {
            StartModule();
            Consignment consignment = new Consignment();
            consignment.consignmentHeader.id = 9;
            UFDataSet data = consignment;
            ConsignmentBF bf = Signed(new ConsignmentBF());
            // AddDetail returns the index of the new line, which takes row number 1 and the header
            // id 9.
            int first = bf.AddDetail(ref data);
            ((Consignment)data).consignmentDetail[first].cinvcode = "I01";
            // The copy takes the next row number, 2, keeps the inventory code and gets a guid of
            // its own. Index 5 does not exist, so copying it throws.
            int copy = bf.CopyLine(ref data, first);
            ConsignmentDetail lines = ((Consignment)data).consignmentDetail;
            Assert.Equal(1, lines[first].iconsignmentrowno);
            Assert.Equal(9, lines[first].id);
            Assert.Equal(2, lines[copy].iconsignmentrowno);
            Assert.Equal("I01", lines[copy].cinvcode);
            Assert.NotEqual(lines[first].guids, lines[copy].guids);
            Assert.Throws<UFBizException>(() => bf.CopyLine(ref data, 5));
        }

        [Fact]
        public void MarkArchiveLinesAreNumberedAndRemoved()
        {
            StartModule();
            ArcMark mark = new ArcMark();
            ArcMarkEditBF bf = Signed(new ArcMarkEditBF());
            // The first line gets irowno 1 and the second gets 2, each with its own guid.
            bf.AddDetail(ref mark);
            int second = bf.AddDetail(ref mark);
            Assert.Equal(2, mark.arcMarkDetail[second].irowno);
            Assert.NotEqual(mark.arcMarkDetail[0].guids, mark.arcMarkDetail[second].guids);
            // Removing index 0 does not renumber the rest: the remaining line keeps irowno 2.
            bf.RemoveDetail(ref mark, 0);
            Assert.Equal(1, mark.arcMarkDetail.Count);
            Assert.Equal(2, mark.arcMarkDetail[0].irowno);
        }
    }
}
