using System;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.LoginContext;
using Xunit;

namespace EX.Tests
{
    /// <summary>The EX voucher facades the clients call, and the integration (EAI) entry (014).</summary>
    public class FacadeTests
    {
        private static T Signed<T>(T bf) where T : IContextContainer
        {
            bf.context = new Context();
            bf.context.calledContext = new CalledContext { token = "ex-token", subId = "EX" };
            return bf;
        }

        [Fact]
        public void QueryFacade_ReadsAVoucherUpToTheSignInOfItsSession()
        {
            IQueryBF bf = Signed(new QuotationQueryBF());
            Exception e = Assert.ThrowsAny<Exception>(() => bf.GetData(7));
            Assert.Contains("usertoken is not valid", e.Message);
        }

        [Fact]
        public void ModuleAuthList_IsTheWorkTheVoucherTypeCarriesOut()
        {
            ModuleAuthType[] quotation = Signed(new QuotationQueryBF()).GetModuleAuthList();
            ModuleAuthType[] order = Signed(new OrderQueryBF()).GetModuleAuthList();
            Assert.Equal(new[] { ModuleAuthType.Query, ModuleAuthType.Edit, ModuleAuthType.Audit, ModuleAuthType.UnAudit, ModuleAuthType.Close, ModuleAuthType.Open }, quotation);
            Assert.Contains(ModuleAuthType.Lock, order);
            Assert.Contains(ModuleAuthType.Alter, order);
            Assert.DoesNotContain(ModuleAuthType.Lock, quotation);
        }

        [Fact]
        public void Cancel_OfANewVoucherGivesTheEmptyVoucher()
        {
            Quotation quotation = new Quotation();
            quotation.quotationHeader.ccode = "Q-new";
            QuotationDetailItem line = quotation.quotationDetail.NewQuotationDetailItem();
            line.cinvcode = "I01";
            quotation.quotationDetail.AddQuotationDetailItem(line);
            UFDataSet data = quotation;
            Signed(new QuotationBF()).Cancel(ref data);
            Quotation empty = Assert.IsType<Quotation>(data);
            Assert.Equal(0, empty.quotationDetail.Count);
            Assert.Equal(0, empty.quotationHeader.PrimaryView.Count);
        }

        [Fact]
        public void SourceVoucherFree_RefusesATableNameThatIsNotAName()
        {
            IQueryBF bf = Signed(new UnconsignmentQueryBF());
            Assert.Throws<ArgumentException>(() => bf.GetSourceVoucherFree("ex_free; delete ex_order", "cfree1", "guid", "g"));
        }

        [Fact]
        public void EaiImport_ReportsAFailedImportInsteadOfOk()
        {
            ADODB.Recordset empty = new ADODB.RecordsetClass();
            string result = new SelsaRo.U8.Ex.EAI.BusinessLib.clsExEaiOutIn().EaiRecordSetIn(empty, "ex_archive_nation");
            Assert.NotEqual("EX_EAI_OK", result);
        }
    }
}
