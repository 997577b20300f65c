/*
 * Exercises EX rule classes in memory, without a server. Filter builders turn a business operation
 * into a SQL where fragment. A validator decides whether two price-archive lines overlap. An
 * amount converter and a decimal multiply enforce an overflow limit. A fee-control rule sets a
 * header cell's edit state. Each test calls one rule and compares the text or state it returns.
 */
using System;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.LoginContext;
using Xunit;

namespace EX.Tests
{
    /// <summary>The EX rules (017): voucher filter conditions, price definitions, amounts in words.</summary>
    public class RuleTests
    {
        private static LoginService Login()
        {
            // The context carries only a token and a subsystem id, and each call builds a new
            // service for a filter constructor.
            return new LoginService(new CalledContext { token = "ex-token", subId = "EX" });
        }

        [Fact]
        public void OrderFilter_ClosesLinesOrHeadersByOperation()
        {
            OrderFilterString fs = new OrderFilterString(Login());
            fs.OperationType = UFBizOperationTypeEnum.Close;
            // Under Close, false gives the line-level closer column and true the header-level one,
            // and both also exclude drafts.
            Assert.Equal("( isnull(clinecloser,'') = '' and isnull(bdraft,0) =0 )", fs.GetBizOperationString(false));
            Assert.Equal("( isnull(ccloser,'') = '' and isnull(bdraft,0) =0 )", fs.GetBizOperationString(true));
            fs.OperationType = UFBizOperationTypeEnum.Open;
            Assert.Contains("isnull(clinecloser,'') <> ''", fs.GetBizOperationString(false));
            // The existing condition comes first and is joined to the operation fragment with and.
            Assert.Equal("ccode = 'A' and ( isnull(ccloser,'') <> '' and isnull(bdraft,0) =0 )", fs.AddBizOperationString("ccode = 'A'", true));
        }

        [Fact]
        public void CreditFilter_VersionAuditsOnlyChangesAndAnOperationWithoutStateAddsNothing()
        {
            CreditFilterString fs = new CreditFilterString(Login());
            fs.OperationType = UFBizOperationTypeEnum.ChangeUnAudit;
            // Under ChangeUnAudit the fragment requires a version above 1, so a first version does
            // not qualify.
            Assert.Contains("iversion > 1", fs.GetBizOperationString(true));
            fs.OperationType = UFBizOperationTypeEnum.Delete;
            Assert.Equal(string.Empty, fs.GetBizOperationString(true));
            // Delete gives an empty fragment, and adding it leaves the condition unchanged with no
            // trailing and.
            Assert.Equal("ccode = 'A'", fs.AddBizOperationString("ccode = 'A'", true));
        }

        private static PriceArchiveDetailItem Line(PriceArchive archive, string customer, string inventory, decimal lower, decimal upper, DateTime from, DateTime to)
        {
            // The line is made by the detail's own factory and added through its add method, and
            // the last stored item is what the validator compares.
            PriceArchiveDetailItem item = archive.priceArchiveDetail.NewPriceArchiveDetailItem();
            item.ccuscode = customer;
            item.cinvcode = inventory;
            item.flowerqty = lower;
            item.fupperqty = upper;
            item.dvaliddate = from;
            item.dinvaliddate = to;
            archive.priceArchiveDetail.AddPriceArchiveDetailItem(item);
            return archive.priceArchiveDetail[archive.priceArchiveDetail.Count - 1];
        }

        [Fact]
        public void PriceDefinitions_CrossOnlyWhenCustomerInventoryDatesAndQuantitiesOverlap()
        {
            PriceArchive archive = new PriceArchive();
            DateTime jan = new DateTime(2024, 1, 1), jun = new DateTime(2024, 6, 30), dec = new DateTime(2024, 12, 31);
            PriceArchiveDetailItem a = Line(archive, "C01", "I01", 0, 100, jan, jun);
            PriceArchiveDetailItem b = Line(archive, "C01", "I01", 50, 200, jan, dec);
            // a spans quantity 0 to 100 and b spans 50 to 200 for the same customer and item over
            // overlapping dates, so 50 to 100 is shared and they cross.
            Assert.True(PriceArchiveValidator.IsPriceDefineAcrossed(b, a));
            // touching quantity ranges do not cross
            PriceArchiveDetailItem c = Line(archive, "C01", "I01", 100, 200, jan, dec);
            Assert.False(PriceArchiveValidator.IsPriceDefineAcrossed(c, a));
            PriceArchiveDetailItem d = Line(archive, "C02", "I01", 0, 100, jan, jun);
            // The quantities and dates are the same, but customers C02 and C01 differ, so there is
            // no crossing.
            Assert.False(PriceArchiveValidator.IsPriceDefineAcrossed(d, a));
            // no upper quantity: no limit
            PriceArchiveDetailItem e = Line(archive, "C01", "I01", 500, UFNull.DecimalValue, jan, jun);
            // e starts at 500 with an empty upper quantity, so it reaches the line from 1000 to
            // 2000 and crosses it.
            Assert.True(PriceArchiveValidator.IsPriceDefineAcrossed(e, Line(archive, "C01", "I01", 1000, 2000, jan, jun)));
        }

        [Fact]
        public void AmountsInWords_AndTheUpperLimit()
        {
            // An amount below one cent gives the zero text alone, and whole amounts end with the
            // whole-amount suffix.
            Assert.Equal("零元", UpperCaseConvert.ConvertToChinese("0.001"));
            Assert.EndsWith("整", UpperCaseConvert.ConvertToChinese("100"));
            Assert.Equal("壹亿元整", UpperCaseConvert.ConvertToChinese("100000000"));
            // Leading spaces are tolerated before the minus sign.
            Assert.StartsWith("负伍", UpperCaseConvert.ConvertToChinese(" -5"));
            // Seventeen digits exceed the converter's limit, and the message is the fully
            // qualified ValueOverFlow name.
            UFBizException e = Assert.Throws<UFBizException>(() => UpperCaseConvert.ConvertToChinese("12345678901234567"));
            Assert.Equal("SelsaRo.U8.EX.Common.ValueOverFlow", e.Message);
        }

        [Fact]
        public void Multiply_RejectsAProductOverTheLimitUnderACommaDecimalCulture()
        {
            System.Globalization.CultureInfo saved = System.Threading.Thread.CurrentThread.CurrentCulture;
            // A product of 10^13 exceeds the limit under a comma-decimal culture too, and finally
            // restores the saved culture so later tests keep the original one.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                UFBizException e = Assert.Throws<UFBizException>(() => Formula.DecimalMultiply(1000000000000m, 10m, 2));
                Assert.Equal("SelsaRo.U8.EX.Common.ValueOverFlow", e.Message);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        private static CellEditState FareControlTypeState(object farecontrolid)
        {
            System.Data.DataTable table = new System.Data.DataTable("ExOrderHeader");
            foreach (string column in new[] { "ifarecontrolid", "bfarecontrol", "ifarecontroltypeid", "cfarecontroltype" })
            {
                table.Columns.Add(column);
            }
            // A short-typed column, named from cfarecontroltype plus the state postfix, sits
            // beside the four fee-control columns.
            table.Columns.Add("cfarecontroltype" + CellStateConst.State_Filed_Postfix, typeof(short));
            table.Rows.Add(farecontrolid, "", 1, "By total");
            UFDataTable header = new UFDataTable(table);
            CellEditState state = CellEditState.UnKnown;
            new FareControl(header, new CalledContext()).GetCellEditState(0, "cfarecontroltype", ref state);
            return state;
        }

        [Fact]
        public void FareControl_TypeIsRequiredOnlyWhileFeesAreControlled()
        {
            // A control id of 1 makes the type required, while 0 or a database null makes it
            // read-only.
            Assert.Equal(CellEditState.Required, FareControlTypeState(1));
            Assert.Equal(CellEditState.Readonly, FareControlTypeState(0));
            Assert.Equal(CellEditState.Readonly, FareControlTypeState(DBNull.Value));
        }

        /// <summary>An order filter for a user whom no data permission restricts.</summary>
        private class UnrestrictedOrderFilter : OrderFilterString
        {
            public UnrestrictedOrderFilter() : base(Login()) { }
            /// <summary>
            /// An empty authorization string leaves only the operation text in the fragments
            /// asserted below.
            /// </summary>
            public override string GetAuthString() { return string.Empty; }
        }

        [Fact]
        public void OrderFilter_DeleteTakesUnapprovedOrdersAndAHeaderOrStaysGrouped()
        {
            OrderFilterString fs = new UnrestrictedOrderFilter();
            fs.OperationType = UFBizOperationTypeEnum.Delete;
            Assert.Contains("isnull(iverifystate , 0) <> 2", fs.GetBizOperationString(true));
            fs.OperationType = UFBizOperationTypeEnum.Close;
            // A header filter containing or is wrapped in parentheses before and joins the
            // operation fragment, so the or cannot bind across it.
            Assert.StartsWith("((ccode = 'A' or ccode = 'B') and ", fs.MakeHeaderFilterString("ccode = 'A' or ccode = 'B'"));
        }
    }
}
