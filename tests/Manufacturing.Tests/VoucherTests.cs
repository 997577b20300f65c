/*
 * Tests the voucher objects of the VB interface, using the one-row OpTransform data set that
 * Transfer builds. For each call, the tests check how a failure shows up: a false return, text in
 * the ref string, or an exception. VerifyingNeedsTheLoginOfTheUntransactedVoucher also checks that
 * calls depend on the order in which login happens.
 */
using System;
using System.Data;
using SelsaRo.U8.U8VBInterface;
using Xunit;

namespace Manufacturing.Tests
{
    public class VoucherTests
    {
        /// <summary>
        /// One Head table holding DocCode OT0001, inside a data set named OpTransform.
        /// </summary>
        static DataSet Transfer()
        {
            DataSet ds = new DataSet("OpTransform");
            DataTable head = ds.Tables.Add("Head");
            head.Columns.Add("DocCode", typeof(string));
            head.Rows.Add("OT0001");
            return ds;
        }

        [Fact]
        public void InspectionVoucherIsMadeWithTheOptionsOfItsSourceAndReportsTheServiceAnswer()
        {
            // BFMomProcess makes the inspection voucher of a production order this way
            PuInspectCO vbobject = new PuInspectCO("token-1", "QM");
            string docId = null;
            // docId starts as null and is passed by ref; after the call it holds text that
            // contains "QM".
            bool yn = vbobject.ProduceVoucher("MOM", Transfer(), ref docId);

            Assert.False(yn);
            Assert.Contains("QM", docId);
        }

        [Fact]
        public void VoucherTypeWithoutOptionsFailsAndNoDataMakesNoCall()
        {
            PuInspectCO vbobject = new PuInspectCO("token-1", "QM");
            string message = "x";
            Assert.ThrowsAny<ArgumentException>(() => vbobject.ProduceVoucher("NoSuchType", Transfer(), ref message));

            // With no data set the call returns false and sets the ref string to empty, replacing
            // the "x".
            Assert.False(vbobject.ProduceVoucher("OpTransform", null, ref message));
            Assert.Equal(string.Empty, message);
        }

        [Fact]
        public void StockVoucherErrorBecomesAnException()
        {
            VoucherCO vco = new VoucherCO("token-1", "ST");
            Exception e = Assert.Throws<Exception>(() => vco.Batch_InsertVouch("OpTransform", Transfer()));
            // The exception text names Batch_InsertVouch, the method that failed.
            Assert.Contains("Batch_InsertVouch", e.Message);
        }

        [Fact]
        public void VerifyingNeedsTheLoginOfTheUntransactedVoucher()
        {
            // FC03001 verifies a transfer note with a VoucherCO made without a login
            VoucherCO verify = new VoucherCO();
            // Before InitLogin this call does nothing; after a successful InitLogin the same call
            // throws.
            verify.Batch_VerifyMaterialVouchEx(VoucherCO.OPTRNASFORM, "OT0001");   // nothing to do before InitLogin
            Assert.True(verify.InitLogin("token-1", "ST"));
            Assert.Throws<Exception>(() => verify.Batch_VerifyMaterialVouchEx(VoucherCO.OPTRNASFORM, "OT0001"));

            // An object already built with a login refuses a second InitLogin and returns false.
            Assert.False(new VoucherCO("token-1", "ST").InitLogin("token-1", "ST"));
            // An empty token makes the SOFunc constructor throw.
            Assert.Throws<Exception>(() => new SOFunc("", "SA"));
        }
    }
}
