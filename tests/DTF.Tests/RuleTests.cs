/*
 * Checks what the import and export entries refuse, and how rows are reported: unknown kinds,
 * schema breaks, documents without headers, and documents with two headers. Each test signs in
 * first, and the sign-in runs once per process.
 */
using SelsaRo.U8.WELNOREN.DTF;
using SelsaRo.U8.WELNOREN.DTF.Exceptions;
using Xunit;

namespace DTF.Tests
{
    /// <summary>What the entries refuse, and how a document's rows are taken one by one.</summary>
    public class RuleTests
    {
        private const string TimeFence = "<TimeFence><Header><ID>1</ID><TfCode>TF01</TfCode><Description>near</Description></Header>"
            + "<Body><ID>1</ID><SortSeq>1</SortSeq><DemOrgType>1</DemOrgType><Days>7</Days></Body></TimeFence>";

        public RuleTests()
        {
            SignIn.Demo();
        }

        [Fact]
        public void AnUnknownDocumentKindOrOperationIsRefusedBeforeAnyScreenRuns()
        {
            IImport import = new GeneralImport();
            // Both refusals return false and leave no error rows, and exporting an unknown kind
            // returns an empty string.
            Assert.False(import.Import(TimeFence, EnumDocType.UnKnown, EnumDocOpType.Add));
            Assert.False(import.Import(TimeFence, EnumDocType.TimeFence, EnumDocOpType.UnKnown));
            Assert.Equal("", import.GetErrors());
            Assert.Equal("", new GeneralExport().Export(EnumDocType.UnKnown, ""));
        }

        [Fact]
        public void ADocumentThatBreaksItsSchemaIsADataFormatError()
        {
            // a component row without the columns the BOM schema requires
            U8MDTFException e = Assert.Throws<U8MDTFException>(() => new GeneralImport().Import(
                "<Bom><Version><BomId>1</BomId><BomType>1</BomType></Version><Component><BomId>1</BomId><OpComponentId>1</OpComponentId></Component></Bom>",
                EnumDocType.Bom, EnumDocOpType.Add));
            // The schema break is thrown rather than reported as a row, with the data format
            // message key in its text.
            Assert.Contains("U8.WELNOREN.DTF.DataFormat.Error", e.Message);
        }

        [Fact]
        public void ADocumentWithoutHeadersImportsNothing()
        {
            IImport import = new GeneralImport();
            // With no header nothing is imported, which counts as success with no error rows.
            Assert.True(import.Import("<TimeFence><Body><ID>1</ID><SortSeq>1</SortSeq></Body></TimeFence>", EnumDocType.TimeFence, EnumDocOpType.Add));
            Assert.Equal("", import.GetErrors());
        }

        [Fact]
        public void EachHeaderIsImportedOnItsOwnAndGetsItsOwnResultRow()
        {
            IImport import = new GeneralImport();
            // The second header gets row number 1: each header is imported separately, and both
            // fail at the account database.
            string two = TimeFence.Replace("</TimeFence>", "<Header><ID>2</ID><TfCode>TF02</TfCode><Description>far</Description></Header></TimeFence>");
            Assert.False(import.Import(two, EnumDocType.TimeFence, EnumDocOpType.Add));
            string errors = import.GetErrors();
            Assert.Contains("<Error RowNo=\"0\" Success=\"0\"", errors);
            Assert.Contains("<Error RowNo=\"1\" Success=\"0\"", errors);
            Assert.Contains(JobTests.AccountDatabase, errors);
        }
    }
}
