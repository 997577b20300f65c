/*
 * Tests the quotation and profit business objects and the business exception over typed vouchers
 * built in memory. Each business object gets a session whose token is not a valid sign-in. Calls
 * that reach the sign-in fail with a message naming it. Line copying, profit validation and error
 * collection finish without reaching the sign-in. WithLines numbers the lines in order, so
 * CopyLine can be checked against known row numbers.
 */
using System;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Server.BusinessObject;
using SelsaRo.U8.Framework.LoginContext;
using Xunit;

namespace EX.Tests
{
    /// <summary>The EX business objects (012) over the typed data model.</summary>
    public class BusinessObjectTests
    {
        private static LoginService Login()
        {
            // The context holds only a token and a subsystem id, and the token is refused at
            // sign-in with "usertoken is not valid".
            return new LoginService(new CalledContext { token = "ex-token", subId = "EX" });
        }

        private static QuotationBO WithLines(params string[] inventories)
        {
            Quotation quotation = new Quotation();
            quotation.quotationHeader.id = 7;
            foreach (string inventory in inventories)
            {
                QuotationDetailItem item = quotation.quotationDetail.NewQuotationDetailItem();
                item.cinvcode = inventory;
                // Count is read before the add, so the first line gets row number 1 and the next
                // gets 2. For ("I01", "I02") the rows are 1 and 2.
                item.iquotationrowno = quotation.quotationDetail.Count + 1;
                // Each line gets a closer so the copy test can show that CopyLine clears it.
                item.clinecloser = "closer";
                quotation.quotationDetail.AddQuotationDetailItem(item);
            }
            QuotationBO bo = new QuotationBO(Login());
            bo.data = quotation;
            return bo;
        }

        [Fact]
        public void CopyLine_AddsTheLineAsANewOpenLineWithTheNextRowNumber()
        {
            QuotationBO bo = WithLines("I01", "I02");
            // The copy of index 0 out of two lines lands at index 2 and takes row number 3, one
            // past the last. It keeps the inventory code and comes back as a new open line: autoid
            // 0, an empty closer and version 1.
            int row = bo.CopyLine(0);
            QuotationDetailItem copy = bo.detail[row];
            Assert.Equal(2, row);
            Assert.Equal("I01", copy.cinvcode);
            Assert.Equal(3, copy.iquotationrowno);
            Assert.Equal(0, copy.autoid);
            Assert.Equal(string.Empty, copy.clinecloser);
            Assert.Equal(1, copy.iversion);
        }

        [Fact]
        public void CopyLine_OfAMissingLineFails()
        {
            // Only index 0 exists, so index 1 is a missing line. The message is the resource key
            // itself.
            UFBizException e = Assert.Throws<UFBizException>(() => WithLines("I01").CopyLine(1));
            Assert.Equal("SelsaRo.U8.EX.Common.CopyLine.UnExist", e.Message);
        }

        [Fact]
        public void NewQuotation_StopsAtTheSignInOfItsSession()
        {
            QuotationBO bo = new QuotationBO(Login());
            // Create reaches the sign-in of the session. The message carries both the business key
            // and the refusal text, so any exception type is accepted.
            Exception e = Assert.ThrowsAny<Exception>(() => bo.Create());
            Assert.Contains("SelsaRo.U8.EX.Quotation.CreateFail", e.Message);
            Assert.Contains("usertoken is not valid", e.Message);
        }

        [Fact]
        public void ProfitCheck_AClassLineWithABlankItemCodeCrossesAnItemOfThatClass()
        {
            Profit profit = new Profit();
            // Line a has class 01 with a single-space item code, and line b has class 01 with item
            // E01. A blank-item line of a class crosses any item of that class, so Validate raises
            // ExpDefineCrossed.
            foreach (string[] line in new[] { new[] { "a", "01", " " }, new[] { "b", "01", "E01" } })
            {
                LocalProfitItem item = profit.localProfit.NewLocalProfitItem();
                item.guid = line[0];
                item.cexpccode = line[1];
                item.cexpcode = line[2];
                profit.localProfit.AddLocalProfitItem(item);
            }
            ProfitBO bo = new ProfitBO(Login());
            bo.Initialize(profit);
            UFBizException e = Assert.Throws<UFBizException>(() => bo.Validate());
            Assert.Contains("SelsaRo.U8.EX.ForeignProfit.ExpDefineCrossed", e.Message);
        }

        [Fact]
        public void BusinessException_CollectsErrorsAndInnerExceptionsAndRaisesOnlyWhenItHasOne()
        {
            UFBizException ufe = new UFBizException();
            // With no errors collected, Raise returns without throwing.
            ufe.Raise();
            ufe.AddException("stockcheck", "SelsaRo.U8.EX.Inventory.InvQuantity", new string[] { "n1", "I01" }, "OrderDetail", "fquantity", 1);
            // The same key added a second time is kept as stockcheck#1 instead of replacing the
            // first entry.
            ufe.AddException("stockcheck", "SelsaRo.U8.EX.Inventory.InvQuantity", "OrderDetail", "fquantity", 2);
            ufe.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.Common.SaveFail"));
            ufe.AddInnerUFBizException(new InvalidOperationException("disk full"));
            Assert.Equal(3, ufe.Errors.Count);
            Assert.True(ufe.Errors.Errors.ContainsKey("stockcheck#1"));
            // Now that errors are held, Raise throws. The message holds the formatted error with
            // its arguments and its table, field and row, plus the messages of both inner
            // exceptions.
            string message = Assert.Throws<UFBizException>(() => ufe.Raise()).Message;
            Assert.Contains("SelsaRo.U8.EX.Inventory.InvQuantity n1=I01 [OrderDetail.fquantity row 2]", message);
            Assert.Contains("SelsaRo.U8.EX.Common.SaveFail", message);
            Assert.Contains("disk full", message);
        }
    }
}
