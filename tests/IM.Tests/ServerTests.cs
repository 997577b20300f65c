/*
 * Tests the IM order business objects, the BOService helpers and the server rules with a session
 * that cannot get past sign-in. Login builds a LoginService on a fixed token, and any call that
 * reaches the session fails with "usertoken is not valid". So each test checks either what the
 * code decides before that point or how it wraps that failure. OrderWithLine builds a one-header,
 * one-line Order in a chosen flow state for the save and submit tests. The pure helpers (event
 * flags, argument trimming, error-text splitting, required-field and sign tables) are checked
 * directly with small worked inputs.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Server.BusinessObject;
using OrderBO = SelsaRo.U8.IM.Server.BusinessObject.OrderBO;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Common.args;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Server.BusinessObject;
using SelsaRo.U8.IM.Server.DAC;
using SelsaRo.U8.IM.Server.Rule;
using SelsaRo.U8.IM.Server.Rule.Items;
using Xunit;
using LoginService = SelsaRo.U8.IM.Framework.LoginService.LoginService;

namespace IM.Tests
{
    /// <summary>The IM business objects (015) and server rules (087) for a session whose token the sign-in refuses.</summary>
    public class ServerTests
    {
        private static LoginService Login()
        {
            // Each call builds a fresh LoginService over the same token and subsystem; every
            // assertion on "usertoken is not valid" depends on this token being refused.
            return new LoginService(new CalledContext { token = "im-token", subId = "IM" });
        }

        /// <summary>
        /// flowState is written straight into iflowstate, so the submit test can hand in an order
        /// already in the Submit or NoCommit state.
        /// </summary>
        private static Order OrderWithLine(int flowState)
        {
            Order order = new Order();
            Order.OrderHeaderRow header = order.OrderHeader.NewOrderHeaderRow();
            header.id = 5;
            header.ccode = "IM0005";
            header.ddate = new DateTime(2024, 3, 15);
            header.iflowstate = flowState;
            header.ireturncount = 0;
            order.OrderHeader.AddOrderHeaderRow(header);
            // The single detail line (quantity 10) is what lets a save get past the line check;
            // the no-lines test deletes it.
            Order.OrderDetailsRow line = order.OrderDetails.NewOrderDetailsRow();
            line.cinvcode = "INV01";
            line.fquantity = 10m;
            order.OrderDetails.AddOrderDetailsRow(line);
            return order;
        }

        [Fact]
        public void SaveOrder_ChecksTheLinesThenStopsAtTheSignInOfItsSession()
        {
            // With a line present the save passes its own checks and fails only when it reaches
            // the session, so the message comes from sign-in, not from a business rule.
            Exception e = Assert.ThrowsAny<Exception>(() => new OrderBO(Login()).Save(OrderWithLine(0)));
            Assert.Contains("usertoken is not valid", e.Message);
        }

        [Fact]
        public void SaveOrder_WithoutLinesIsRefusedBeforeTheDatabase()
        {
            Order order = OrderWithLine(0);
            // Delete marks the row Deleted rather than removing it; the save still treats the
            // order as having no lines and throws UFBizException with the detail key.
            order.OrderDetails[0].Delete();
            UFBizException e = Assert.Throws<UFBizException>(() => new OrderBO(Login()).Save(order));
            Assert.Contains("SELSARO.U8.IM.COMMON.DETAILCANNOTNULL", e.Message);
        }

        [Fact]
        public void Submit_OnlyAnUnsubmittedOrderMayBeSubmittedAndOnlyASubmittedOneTakenBack()
        {
            OrderBO bo = new OrderBO(Login());
            // Submitting an order already in Submit, or taking back one still in NoCommit, is
            // refused with its resource key, without touching the session.
            Assert.Contains("SELSARO.U8.IM.COMMON.VOUCHERCANNOTSUBMIT",
                Assert.Throws<UFBizException>(delegate { bo.DoSubmit(OrderWithLine((int)Enums.SubmitMethods.Submit)); }).Message);
            Assert.Contains("SELSARO.U8.IM.COMMON.VOUCHERCANNOTUNSUBMIT",
                Assert.Throws<UFBizException>(delegate { bo.UnDoSubmit(OrderWithLine((int)Enums.FlowState.NoCommit)); }).Message);
        }

        [Fact]
        public void SubmitEvents_ReceiptsSubmitUnderTheirOwnEventAndOtherVouchersHaveNone()
        {
            // The voucher code is matched regardless of case ("im23" gives "IM23.Submit"). IM25
            // uses the IM24 event both ways, and an unlisted code such as IM90 throws a plain
            // Exception.
            Assert.Equal("IM23.Submit", BOService.GetSubmitFlag("im23"));
            Assert.Equal("IM24.Submit", BOService.GetSubmitFlag("IM25"));
            Assert.Equal("IM24.Submit", BOService.GetUnSubmitFlag("IM25"));
            Assert.Throws<Exception>(() => BOService.GetSubmitFlag("IM90"));
        }

        [Fact]
        public void CommitStock_ReportsTheFailureAsAStockMessage()
        {
            // The refused session's error is wrapped in a UFBizException carrying the
            // DESCFROMOTHER key, with the stock-message prefix placed before the original text.
            UFBizException e = Assert.Throws<UFBizException>(() => new CurrentStockServerBO(Login()).CommitStock(Login(), "IM25", true));
            Assert.Contains("SELSARO.U8.IM.COMMON.DESCFROMOTHER", e.Message);
            Assert.Contains("可用量修改失败：usertoken is not valid", e.Message);
        }

        [Fact]
        public void ArchivePeriodCheck_ReportsMissingAndOutOfPeriodVendorsButOnlyMissingDepartments()
        {
            DateTime day = new DateTime(2024, 3, 15);
            ArchiveItemCollection vendors = new ArchiveItemCollection();
            // Three vendors with results UnExist, InvalidDate and Valid: only the first two add an
            // inner exception, giving the count of 2.
            IMVendorItem missing = new IMVendorItem("V01", "", day, 0, "OrderHeader", "", "cvencode", true);
            missing.CheckResult = ArciveCheckResult.UnExist;
            IMVendorItem outOfPeriod = new IMVendorItem("V02", "", day, 0, "OrderHeader", "", "cvencode", true);
            outOfPeriod.CheckResult = ArciveCheckResult.InvalidDate;
            IMVendorItem valid = new IMVendorItem("V03", "", day, 0, "OrderHeader", "", "cvencode", true);
            valid.CheckResult = ArciveCheckResult.Valid;
            vendors.Add(missing);
            vendors.Add(outOfPeriod);
            vendors.Add(valid);
            UFBizException ufe = new UFBizException();
            BOService.VenderArchivePeriodValidCheck(ufe, vendors);
            Assert.Equal(2, ufe.InnerUFBizExceptions.Count);

            ArchiveItemCollection departments = new ArchiveItemCollection();
            IMDepartmentItem department = new IMDepartmentItem("D01", "", day, 0, "OrderHeader", "", "cdepcode", true);
            // A department with an out-of-period date adds nothing, so the department check
            // reports only missing departments.
            department.CheckResult = ArciveCheckResult.InvalidDate;
            departments.Add(department);
            UFBizException none = new UFBizException();
            BOService.DepartmentArchivePeriodValidCheck(none, departments);
            Assert.Empty(none.InnerUFBizExceptions);
        }

        [Fact]
        public void AuditArguments_OneEntryPerVoucherInTheirFirstOrder()
        {
            ImAuditArgs[] args =
            {
                new ImAuditArgs(1, "", 0, "IM0001"),
                new ImAuditArgs(1, "", 0, "IM0001"),
                new ImAuditArgs(2, "", 0, "IM0002"),
            };
            // Lines with the same code collapse into one entry in the order first seen: IM0001,
            // IM0001, IM0002 give two vouchers.
            ImAuditArgs[] vouchers = BOService.TrimAuditArgsLineToVoucher(args);
            Assert.Equal(new[] { "IM0001", "IM0002" }, Array.ConvertAll(vouchers, a => a.cCode.ToString()));
        }

        [Fact]
        public void AuditAndLockArguments_ACodeInsideAnEarlierCodeIsItsOwnVoucher()
        {
            // "IM0001" occurs inside "IM00012" as text, yet both stay separate vouchers, so codes
            // are compared whole; lock arguments follow the same rule.
            ImAuditArgs[] audits = { new ImAuditArgs(1, "", 0, "IM00012"), new ImAuditArgs(2, "", 0, "IM0001") };
            Assert.Equal(2, BOService.TrimAuditArgsLineToVoucher(audits).Length);
            ImLockArgs[] locks = { new ImLockArgs(1, "", 0, "IM00012"), new ImLockArgs(2, "", 0, "IM0001") };
            Assert.Equal(2, BOService.TrimLockArgsLineToVoucher(locks).Length);
        }

        [Fact]
        public void BackFill_AReceiptWithANewLineIsCollectedOnBothPaths()
        {
            DataTable detail = new DataTable("ArrivalDetail");
            foreach (string column in new[] { "autoid", "iorderautoid", "autoid_source", "igrouptype" })
                detail.Columns.Add(column, typeof(int));
            foreach (string column in new[] { "fquantity", "fnum", "frefusequantity", "frefusenum" })
                detail.Columns.Add(column, typeof(decimal));
            detail.Columns.Add("objectid_source", typeof(string));
            detail.Columns.Add("ufts_source", typeof(string));
            detail.Rows.Add(7, 3, 3, 0, 5m, 0m, 0m, 0m, "IM23", "");
            foreach (string objectId in new[] { "IM25", "IM26" })
            {
                // Each pass starts from the current rows, so the IM26 pass sees the line whatever
                // filter the IM25 pass left on the view.
                detail.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
                // The test passes if neither object id throws, even with an empty header table.
                new BackFillBO(Login()).GenerateEntityCollection(objectId, new DataTable("ArrivalHeader"), detail);
            }
        }

        [Fact]
        public void BackFill_PostsUnderItsOwnLoginWhenAnotherRequestBuiltOneSince()
        {
            BackFillBO mine = new BackFillBO(Login());
            // A later BackFillBO built on a null LoginService must not replace the first one's
            // login: DoBackFill still fails with the refused-token message.
            new BackFillBO(new LoginService(null));
            Exception e = Assert.ThrowsAny<Exception>(() => mine.DoBackFill());
            Assert.Contains("usertoken is not valid", e.Message);
        }

        [Fact]
        public void SqlErrorText_SplitsIntoTheMessageKeyAndTheLineGuid()
        {
            string id = "", guid = "keep";
            // Surrounding spaces are dropped; the first word becomes the key and the second the
            // guid. A text with one word leaves the guid at its previous "9f2c".
            BOService.SplitErrInfo(" SELSARO.U8.IM.COMMON.CODEREPEATEDINDB 9f2c ", ref id, ref guid);
            Assert.Equal("SELSARO.U8.IM.COMMON.CODEREPEATEDINDB", id);
            Assert.Equal("9f2c", guid);
            BOService.SplitErrInfo("ONLYKEY", ref id, ref guid);
            Assert.Equal("ONLYKEY", id);
            Assert.Equal("9f2c", guid);
        }

        [Fact]
        public void RequiredFields_OrderAndInvoiceRules()
        {
            Hashtable header = new Hashtable();
            // IM23 fills eight header fields, each mapped to the header-cannot-be-null key; IM99
            // adds no new key, so the count stays 8.
            RuleService.SetHeaderNullCheckFields("IM23", header);
            Assert.Equal(8, header.Count);
            Assert.Equal("SELSARO.U8.IM.COMMON.HEADERITEMCANNOTNULL", header["cvencode"]);
            RuleService.SetHeaderNullCheckFields("IM99", header);
            Assert.Equal(8, header.Count);

            Hashtable expense = new Hashtable();
            // The second call on the same table does not fail on keys already there. Line type 3
            // requires the expense code and not the inventory name; type 1 requires cciqcode.
            RuleService.SetInvoiceDetailNullCheckFields("IM92", expense, 3);
            RuleService.SetInvoiceDetailNullCheckFields("IM92", expense, 3);
            Assert.True(expense.ContainsKey("cexpcode"));
            Assert.False(expense.ContainsKey("cinvname"));
            Hashtable ordinary = new Hashtable();
            RuleService.SetInvoiceDetailNullCheckFields("IM92", ordinary, 1);
            Assert.True(ordinary.ContainsKey("cciqcode"));
        }

        [Fact]
        public void SignRules_RedInvoicesWantNegativeQuantitiesAndOrdersAZeroOrPositiveOne()
        {
            Hashtable red = new Hashtable();
            // A red IM91 invoice needs a quantity below zero but allows a zero number; IM23's
            // overflow range must lie between bounds, the upper being 100.
            RuleService.SetDetailZeroCheckFields("IM91", red);
            Assert.Equal(zeroCheckEnum.SmallThanZero, ((ZeroCheckInfo)red["fquantity"]).CheckAttr);
            Assert.Equal(zeroCheckEnum.SmallOrEqualZero, ((ZeroCheckInfo)red["fnum"]).CheckAttr);
            Hashtable order = new Hashtable();
            RuleService.SetHeaderZeroCheckFields("IM23", order);
            ZeroCheckInfo range = (ZeroCheckInfo)order["fgeneraloverflowrange"];
            Assert.Equal(zeroCheckEnum.Between, range.CheckAttr);
            Assert.Equal(100m, range.High);
        }

        [Fact]
        public void DefaultTradeType_IsFormalImportInTheLanguageOfTheSession()
        {
            // The language is trimmed and case-insensitive (" EN-us " gives the English name); an
            // unknown language falls back to type 10 under its Chinese name.
            Assert.Equal("Formal trade import", ((IMBusType)new IMBustypeRule(" EN-us ").GetDefault()).cimbustype);
            IMBusType unknown = (IMBusType)new IMBustypeRule("fr-fr").GetDefault();
            Assert.Equal(10, unknown.iimbustype);
            Assert.Equal("一般贸易进口", unknown.cimbustype);
        }

        [Fact]
        public void DefaultCompany_ReportsWhyItCouldNotBeRead()
        {
            // The factory returns CompanyDAC for "Company" and null for an unknown name.
            // GetDefault wraps the session failure under a fixed message and keeps it as the inner
            // exception.
            Assert.IsType<CompanyDAC>(SelsaRo.U8.IM.Server.Rule.DACFactory.CreateArchiveDAC(Login(), "Company"));
            Assert.Null(SelsaRo.U8.IM.Server.Rule.DACFactory.CreateArchiveDAC(Login(), "port"));
            ApplicationException e = Assert.Throws<ApplicationException>(() => new IMCompanyRule(Login()).GetDefault());
            Assert.Equal("Get Default Company Wrong!", e.Message);
            Assert.Contains("usertoken is not valid", e.InnerException.Message);
        }

        [Fact]
        public void InventoryRule_FreeItemsAndServicesDecideTheRequiredLineFields()
        {
            // G01 is goods with free item 2 switched on, and S01 is a service. Goods require
            // cFree2 and quantity; a service requires only fmoney; a blank code adds nothing;
            // goods need money above zero.
            Inventorys inventory = new Inventorys();
            Inventorys.InventoryRow goods = inventory.Inventory.NewInventoryRow();
            goods.cInvCode = "G01";
            goods.bService = false;
            goods.bInvType = false;
            goods.bConfigFree2 = true;
            inventory.Inventory.AddInventoryRow(goods);
            Inventorys.InventoryRow service = inventory.Inventory.NewInventoryRow();
            service.cInvCode = "S01";
            service.bService = true;
            service.bInvType = false;
            inventory.Inventory.AddInventoryRow(service);
            InventoryRule rule = new InventoryRule(inventory);

            Hashtable goodsFields = new Hashtable();
            rule.SetNullCheckFields("G01", goodsFields);
            Assert.True(goodsFields.ContainsKey("cFree2"));
            Assert.True(goodsFields.ContainsKey("fquantity"));
            Hashtable serviceFields = new Hashtable();
            rule.SetNullCheckFields("S01", serviceFields);
            Assert.Equal(new object[] { "fmoney" }, new ArrayList(serviceFields.Keys).ToArray());
            Hashtable blank = new Hashtable();
            rule.SetNullCheckFields("  ", blank);
            Assert.Empty(blank);
            Hashtable zero = new Hashtable();
            rule.SetZeroCheckFields("G01", zero);
            Assert.Equal(zeroCheckEnum.mustBigThanZero, ((ZeroCheckInfo)zero["fmoney"]).CheckAttr);
        }
    }
}
