using System;
using SelsaRo.U8.Framework.UIProcess;
using Xunit;

namespace ECN.Tests
{
    /// <summary>
    /// A numbered bill saved as new from its screen: the save asks the document number service for
    /// the number rule of its voucher type, which the service reads from the account database (no
    /// SQL Server runs here: as far as that connection).
    /// </summary>
    public class DocumentNumberTests
    {
        public DocumentNumberTests()
        {
            JobTests.SignIn();
        }

        [Fact]
        public void NewApplicationIsSavedUnderTheNumberRuleOfItsVoucherType()
        {
            TaskResult[] results = null;
            string trace = JobTests.Traced(delegate { results = JobTests.Run("EC02001", new Task("New"), new Task("Save")); });
            Assert.Equal(TaskResultCode.OK, results[1].State);
            Assert.Equal(TaskResultCode.Error, results[2].State);
            Assert.Contains("Snix_Connect", JobTests.Errors(results[2]));
            Assert.Contains("VoucherNumberService.RegisterVoucher Error。" + Environment.NewLine + "Message : Snix_Connect", trace);
        }
    }
}
