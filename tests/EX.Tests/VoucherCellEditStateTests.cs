/*
 * Checks edit-state decisions of three EX voucher controllers by subclassing each one. Each
 * subclass sets the protected _data to an in-memory voucher. Where the rule would reach a server,
 * it replaces the inventory archive lookup. It exposes GetCellEditState for one table, row and
 * column. Every test calls ClientJobTests.StartModule first, then passes a starting state in and
 * asserts what the controller leaves in it.
 */
using System;
using SelsaRo.U8.EX.Client.Controller;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;
using Xunit;

namespace EX.Tests
{
    /// <summary>
    /// Which cells the EX voucher screens (070) let the user edit, as their controllers decide it over the
    /// voucher's header and lines.
    /// </summary>
    [Collection("SignIn")]
    public class VoucherCellEditStateTests
    {
        private class UnInvoiceCells : UnInvoiceController
        {
            /// <summary>
            /// The controller gets its voucher directly instead of loading one.
            /// </summary>
            public UnInvoiceCells(UnInvoice data) { _data = data; }

            // no archive service here: a line without an item never asks it
            protected override SelsaRo.U8.EX.ServerInterface.CommonBF.ICommonArchiveBF GetInventoryIBF() { return null; }

            public CellEditState Of(string column, CellEditState state)
            {
                // The state passed by ref is both the starting value and the result, because the
                // rule may leave it untouched.
                GetCellEditState("UnInvoiceDetail", 0, column, ref state);
                return state;
            }
        }

        [Fact]
        public void TheBatchOfAnOrdinaryUninvoicedLineIsLeftToTheInventoryRule()
        {
            ClientJobTests.StartModule();
            UnInvoice data = new UnInvoice();
            data.unInvoiceHeader.ibustypeid = 1;
            // neither a service nor a discount item
            data.unInvoiceDetail.InnerTable.Columns.Add("bservice", typeof(bool)).DefaultValue = false;
            data.unInvoiceDetail.InnerTable.Columns.Add("binvtype", typeof(bool)).DefaultValue = false;
            // The added row takes the false defaults of both flags and has no item code.
            data.unInvoiceDetail.InnerTable.Rows.Add(data.unInvoiceDetail.InnerTable.NewRow());

            // a line whose item is not chosen yet: the inventory rule leaves the state as it was
            Assert.Equal(CellEditState.CanModify, new UnInvoiceCells(data).Of("cbatch", CellEditState.CanModify));
        }

        /// <summary>
        /// This stub archive service returns null for any code and only stores its context.
        /// </summary>
        private class NoArchive : SelsaRo.U8.EX.ServerInterface.CommonBF.ICommonArchiveBF
        {
            public SelsaRo.U8.Framework.BizBase.Context context { get; set; }
            public UFDataSet GetArchive(string code) { return null; }
        }

        private class UnconsignmentCells : UnconsignmentController
        {
            public UnconsignmentCells(Unconsignment data) { _data = data; }

            // no archive service here: the item code asked for has no archive
            protected override SelsaRo.U8.EX.ServerInterface.CommonBF.ICommonArchiveBF GetInventoryIBF() { return new NoArchive(); }

            public CellEditState Of(string column)
            {
                // Headers start from UnKnown and lines from CanModify, so a header result other
                // than UnKnown shows that the rule set it.
                CellEditState state = CellEditState.UnKnown;
                GetCellEditState("UnconsignmentHeader", 0, column, ref state);
                return state;
            }

            public CellEditState OfLine(string column)
            {
                CellEditState state = CellEditState.CanModify;
                GetCellEditState("UnconsignmentDetail", 0, column, ref state);
                return state;
            }
        }

        [Fact]
        public void TheCustomerOfAReturnLocksOnceALineComesFromAnOrder()
        {
            ClientJobTests.StartModule();
            Unconsignment data = new Unconsignment();
            data.unconsignmentHeader.ccuscode = "C01";
            data.unconsignmentDetail.InnerTable.Rows.Add(data.unconsignmentDetail.InnerTable.NewRow());
            UnconsignmentCells cells = new UnconsignmentCells(data);
            // While no line comes from an order, the rule sets the customer name to editable.
            Assert.Equal(CellEditState.CanModify, cells.Of("ccusname"));

            // A filled guid_source marks the first line as coming from a source order, which turns
            // the customer and the currency read-only.
            data.unconsignmentDetail.InnerTable.Rows[0]["guid_source"] = Guid.NewGuid().ToString();
            Assert.Equal(CellEditState.Readonly, cells.Of("ccusname"));
            Assert.Equal(CellEditState.Readonly, cells.Of("cexch_name"));
        }

        [Fact]
        public void TheMassDateOfANewReturnLineWithoutItemOrSourceIsLeftToTheInventoryRule()
        {
            ClientJobTests.StartModule();
            Unconsignment data = new Unconsignment();
            data.unconsignmentHeader.ccuscode = "C01";
            // The state column lets the line row store its own Required for imassdate, so the
            // rule's result can be compared with it.
            data.unconsignmentDetail.InnerTable.Columns.Add("imassdate_state_", typeof(short));
            data.unconsignmentDetail.InnerTable.Rows.Add(data.unconsignmentDetail.InnerTable.NewRow());
            data.unconsignmentDetail.PrimaryView[0].SetCellEditState("imassdate", CellEditState.Required);
            // the inventory rule gives the line's own state back
            Assert.Equal(CellEditState.Required, new UnconsignmentCells(data).OfLine("imassdate"));
        }

        private class ExecutionCells : ExecutionController
        {
            public ExecutionCells(Execution data) { _data = data; }

            public CellEditState Of(int row, string column)
            {
                CellEditState state = CellEditState.CanModify;
                GetCellEditState("ExecutionDetail", row, column, ref state);
                return state;
            }
        }

        [Fact]
        public void AnActualDateOnARowPastThePlanExecutionLinesIsReadOnly()
        {
            ClientJobTests.StartModule();
            // In a freshly created Execution, row 0 already lies past the plan execution lines, so
            // the actual begin date turns read-only even from CanModify.
            Assert.Equal(CellEditState.Readonly, new ExecutionCells(new Execution()).Of(0, "dactualbegin"));
        }
    }
}
