using SelsaRo.U8.WELNOREN.DTF;
using SelsaRo.U8.WELNOREN.Exceptions.DAC;
using Xunit;

namespace DTF.Tests
{
    /// <summary>
    /// The two entries as an outside system calls them: an order imported through the order entry
    /// screen, time fences and work-hour notes exported by a filter. No SQL Server runs here: each
    /// gets as far as the account database the sign-in names.
    /// </summary>
    public class JobTests
    {
        internal const string AccountDatabase = "UFDATA_001_2024 on localhost";

        public JobTests()
        {
            SignIn.Demo();
        }

        [Fact]
        public void AnOrderIsImportedThroughTheOrderScreenAndEachRowReportsItsResult()
        {
            IImport import = new GeneralImport();
            bool done = import.Import("<MOrder><Order><ID>1</ID><MoCode>MO0001</MoCode></Order>"
                + "<OrderDetail><ID>1</ID><DID>1</DID><SortSeq>10</SortSeq><InvCode>P001</InvCode><CollectiveFlag>0</CollectiveFlag><Qty>5</Qty></OrderDetail></MOrder>",
                EnumDocType.MOrder, EnumDocOpType.Add);
            Assert.False(done);
            string errors = import.GetErrors();
            Assert.StartsWith("<ErrorStack><Error RowNo=\"0\" Success=\"0\" Message=\"", errors);
            Assert.Contains(AccountDatabase, errors);
        }

        [Fact]
        public void TimeFencesAreExportedByTheFilterThroughTheExportFacade()
        {
            IExport export = new GeneralExport();
            U8MDACConnectionException e = Assert.Throws<U8MDACConnectionException>(() =>
                export.Export(EnumDocType.TimeFence, "<TimeFence><field name=\"TfCode\" operation=\"=\" value=\"TF01\" logic=\"\" /></TimeFence>"));
            Assert.Contains(AccountDatabase, e.Message);
        }

        [Fact]
        public void WorkHourNotesAreExportedByTheirCodeThroughTheExportFacade()
        {
            IExport export = new GeneralExport();
            U8MDACConnectionException e = Assert.Throws<U8MDACConnectionException>(() =>
                export.Export(EnumDocType.WorkHrNote, "<WorkHrNote><field name=\"DocCode\" operation=\"=\" value=\"W01\" logic=\"\" /></WorkHrNote>"));
            Assert.Contains(AccountDatabase, e.Message);
        }
    }
}
