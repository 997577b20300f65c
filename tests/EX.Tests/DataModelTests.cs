/*
 * Tests cell writes, undo and voucher XML over the one-row head table that Voucher builds. The row
 * holds code Q001 and quantity 10, with changes accepted, so any edit shows as a modification.
 */
using System;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.DataModel;
using Xunit;

namespace EX.Tests
{
    /// <summary>The EX data model (093) and the common conversions over it (085).</summary>
    public class DataModelTests
    {
        private static UFDataSet Voucher()
        {
            DataSet ds = new DataSet("quotation");
            DataTable head = ds.Tables.Add("head");
            head.Columns.Add("ccode", typeof(string));
            head.Columns.Add("fquantity", typeof(decimal));
            head.Rows.Add("Q001", 10m);
            ds.AcceptChanges();
            return new UFDataSet(ds);
        }

        [Fact]
        public void SetValue_WritesTheCellAndBlankBecomesNull()
        {
            UFDataSet data = Voucher();
            UFDataTable head = data.Tables["head"];
            // The text "12.5" is converted to the decimal type of the column. Text of only spaces
            // stores DBNull instead of failing to parse.
            ConvertItemData.SetValue(head, 0, "fquantity", "12.5");
            Assert.Equal(12.5m, head.InnerTable.Rows[0]["fquantity"]);
            ConvertItemData.SetValue(head, 0, "fquantity", "  ");
            Assert.Equal(DBNull.Value, head.InnerTable.Rows[0]["fquantity"]);
        }

        [Fact]
        public void Undo_ReturnsToTheLastRecordedState()
        {
            UFDataSet data = Voucher();
            DataTable head = data.Tables["head"].InnerTable;
            head.Rows[0]["ccode"] = "Q002";
            // Record makes Q002 the restore point, so the later Q003 is undone back to it. Undoing
            // is false outside an undo.
            data.recorder.Record();
            head.Rows[0]["ccode"] = "Q003";
            Assert.False(data.recorder.Undoing);
            data.recorder.Undo();
            Assert.Equal("Q002", head.Rows[0]["ccode"]);
        }

        [Fact]
        public void VoucherXml_MarksAModifiedRow()
        {
            UFDataSet data = Voucher();
            data.Tables["head"].InnerTable.Rows[0]["ccode"] = "Q009";
            string xml = UFVoucherDisplayConvertor.GetVoucherXML(data.Tables["head"]);
            Assert.Contains("Q009", xml);
            // Quotes are normalised so the row state m matches whichever quote style the XML uses.
            Assert.Contains("'m'", xml.Replace("\"", "'"));
        }
    }
}
