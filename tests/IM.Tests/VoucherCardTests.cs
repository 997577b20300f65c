/*
 * Tests the IM voucher cards against an Invoice dataset and a stub flow, and the Copy of the
 * invoice data model. Card subclasses InvoiceCard to put test data in the card and to reach its
 * protected reference-filter handler. OpenFlow gives the cards a flow whose Start returns an empty
 * result, so an Open run gets as far as the server, which refuses the token.
 */
using System;
using SelsaRo.U8.EX.Common.ChangedItems;
using SelsaRo.U8.EX.Framework.Reference;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.IM.Client;
using SelsaRo.U8.IM.Client.Controllers;
using SelsaRo.U8.IM.Client.Controllers.Settlement;
using SelsaRo.U8.IM.Framework.DataModle;
using Xunit;

namespace IM.Tests
{
    /// <summary>
    /// The IM voucher cards (057) and the invoice data model (054) on a voucher held on the screen, for a
    /// session whose token the sign-in refuses.
    /// </summary>
    public class VoucherCardTests
    {
        /// <summary>
        /// Puts the same static product context in place as ClientTests before each test.
        /// </summary>
        public VoucherCardTests()
        {
            ClientTests.SignInToIM();
        }

        private class Card : InvoiceCard
        {
            /// <summary>
            /// Assigns the invoice to the card's data field, so the filter handler reads these
            /// rows.
            /// </summary>
            public Card(Invoice invoice) { data = invoice; }
            public void SetFilter(SetExtentedFilterArg e) { Refer_SetExtentedFilter(e); }
        }

        /// <summary>
        /// OpenFlow's Start returns an empty TaskResult and its End does nothing, so a card can
        /// start without a UI.
        /// </summary>
        private class OpenFlow : IFlow
        {
            public TaskResult Start(Task task) { return new TaskResult(); }
            public void End() { }
        }

        [Fact]
        public void ACopiedInvoiceKeepsItsCreateAndModifyTimes()
        {
            Invoice invoice = new Invoice();
            Invoice.InvoiceHeaderRow header = invoice.InvoiceHeader.NewInvoiceHeaderRow();
            // The two times differ, so a copy that swapped or dropped either one would fail the
            // checks below.
            header.dcreatesystime = new DateTime(2024, 1, 2);
            header.dmodifysystime = new DateTime(2024, 3, 4);
            invoice.InvoiceHeader.AddInvoiceHeaderRow(header);

            Invoice copy = (Invoice)invoice.Copy();
            Assert.Equal(new DateTime(2024, 1, 2), copy.InvoiceHeader[0].dcreatesystime);
            Assert.Equal(new DateTime(2024, 3, 4), copy.InvoiceHeader[0].dmodifysystime);
        }

        [Fact]
        public void InvoiceCard_TheUnitReferenceOnTheSecondLineTakesThatLinesUnit()
        {
            Invoice invoice = new Invoice();
            invoice.InvoiceHeader.AddInvoiceHeaderRow(invoice.InvoiceHeader.NewInvoiceHeaderRow());
            // Row 0 gets the unit Box and row 1 gets Kg.
            foreach (string unit in new[] { "Box", "Kg" })
            {
                Invoice.InvoiceDetailRow line = invoice.InvoiceDetail.NewInvoiceDetailRow();
                line.cpucomunitname = unit;
                invoice.InvoiceDetail.AddInvoiceDetailRow(line);
            }
            SetExtentedFilterArg e = new SetExtentedFilterArg("computationunit");
            // Row index 1 points the filter at the second line, so it must name Kg and not Box.
            e.fieldInfo = new FieldInfo("InvoiceDetail", "cpucomunitname", 1);

            new Card(invoice).SetFilter(e);
            Assert.Contains("ccomunitname = 'Kg'", e.extentedFilter);
        }

        [Theory]
        [InlineData(typeof(InvoiceCard))]
        [InlineData(typeof(CreditCard))]
        [InlineData(typeof(SettlementCard))]
        public void AnOpeningThatFailsReportsItsError(Type card)
        {
            // Each card type is built with its parameterless constructor and started as a
            // ControllerBase, so the same check runs for all three.
            ControllerBase controller = (ControllerBase)Activator.CreateInstance(card);
            TaskResult result = controller.Start(new OpenFlow(), new Task("Open"));
            Assert.Contains("usertoken is not valid", ClientTests.Errors(result));
        }
    }
}
