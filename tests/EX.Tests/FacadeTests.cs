/*
 * Tests the server facades that clients call. Signed binds each facade to a bare context whose
 * token is not a valid sign-in. Reads stop at the sign-in check, while permission lists, cancel
 * and argument checks finish without it. The EAI tests go through the COM entry: one signs in to
 * the portal and imports a one-row ADODB recordset. The other imports an empty recordset and
 * expects a result other than OK.
 */
using System;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.Framework.LoginContext;
using Xunit;

namespace EX.Tests
{
    /// <summary>The EX voucher facades the clients call, and the integration (EAI) entry (014).</summary>
    public class FacadeTests
    {
        private static T Signed<T>(T bf) where T : IContextContainer
        {
            // A fresh Context replaces whatever the facade held, and only the token and subsystem
            // id are set.
            bf.context = new Context();
            bf.context.calledContext = new CalledContext { token = "ex-token", subId = "EX" };
            return bf;
        }

        [Fact]
        public void QueryFacade_ReadsAVoucherUpToTheSignInOfItsSession()
        {
            IQueryBF bf = Signed(new QuotationQueryBF());
            // Reading voucher 7 reaches the sign-in, which refuses the token.
            Exception e = Assert.ThrowsAny<Exception>(() => bf.GetData(7));
            Assert.Contains("usertoken is not valid", e.Message);
        }

        [Fact]
        public void ModuleAuthList_IsTheWorkTheVoucherTypeCarriesOut()
        {
            ModuleAuthType[] quotation = Signed(new QuotationQueryBF()).GetModuleAuthList();
            ModuleAuthType[] order = Signed(new OrderQueryBF()).GetModuleAuthList();
            // The quotation list is exactly these six entries in this order. Orders also carry
            // Lock and Alter, which quotations lack.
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
            // Cancel of a voucher that was never saved replaces it through ref with a fresh
            // Quotation that has no lines and no header rows.
            Signed(new QuotationBF()).Cancel(ref data);
            Quotation empty = Assert.IsType<Quotation>(data);
            Assert.Equal(0, empty.quotationDetail.Count);
            Assert.Equal(0, empty.quotationHeader.PrimaryView.Count);
        }

        [Fact]
        public void SourceVoucherFree_RefusesATableNameThatIsNotAName()
        {
            IQueryBF bf = Signed(new UnconsignmentQueryBF());
            // A table name that holds a second statement is refused with ArgumentException.
            Assert.Throws<ArgumentException>(() => bf.GetSourceVoucherFree("ex_free; delete ex_order", "cfree1", "guid", "g"));
        }

        [Fact]
        public void EaiImport_HandsTheRowsOfTheRecordsetToTheFacade()
        {
            // the integration layer signs in to the portal, then calls the entry through COM
            var portal = new clsLogin();
            Assert.True(portal.login("EX", "demo", "", "127.0.0.1", "2024-03-15", "(default)@001", ""));
            // The portal's login info and user token go into the static fields of Cryptography
            // before the EAI entry is created.
            Cryptography.LoginInfo = portal.GetLoginInfo();
            Cryptography.m_userToken = portal.userToken;
            var eai = new SelsaRo.U8.Ex.EAI.BusinessLib.clsExEaiOutIn();
            Assert.True(eai.EaiLogin("EX0101"));
            ADODB.Recordset nations = new ADODB.RecordsetClass();
            nations.Fields.Append("cnationcode", ADODB.DataTypeEnum.adVarWChar, 10, ADODB.FieldAttributeEnum.adFldIsNullable, null);
            nations.Fields.Append("cnationname", ADODB.DataTypeEnum.adVarWChar, 30, ADODB.FieldAttributeEnum.adFldIsNullable, null);
            nations.Fields.Append("cnationenglish", ADODB.DataTypeEnum.adVarWChar, 50, ADODB.FieldAttributeEnum.adFldIsNullable, null);
            // Opening with no source or connection gives a disconnected static recordset that
            // accepts AddNew.
            nations.Open(Type.Missing, Type.Missing, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockOptimistic, -1);
            nations.AddNew(new object[] { "cnationcode", "cnationname", "cnationenglish" }, new object[] { "CN", "中国", "China" });
            // MoveFirst puts the cursor on the new row before the import reads it.
            nations.MoveFirst();
            // the row passes the import's checks (a code and a name) and reaches the facade's save, whose user must hold
            // a licensed sign-in's token
            Assert.Equal("usertoken is not valid, reason is:Malformed", eai.EaiRecordSetIn(nations, "ex_archive_nation"));
        }

        [Fact]
        public void EaiImport_ReportsAFailedImportInsteadOfOk()
        {
            ADODB.Recordset empty = new ADODB.RecordsetClass();
            // The recordset has no fields and was never opened, so the import must report
            // something other than EX_EAI_OK.
            string result = new SelsaRo.U8.Ex.EAI.BusinessLib.clsExEaiOutIn().EaiRecordSetIn(empty, "ex_archive_nation");
            Assert.NotEqual("EX_EAI_OK", result);
        }
    }
}
