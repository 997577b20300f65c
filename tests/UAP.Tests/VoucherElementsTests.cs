/*
 * Loads SaleOrder.voucher.xml from the Data folder beside the test assembly and reads it into a
 * Voucher, checking card number, names, tables, keys and plug-ins. Some tests edit the loaded
 * XmlDocument first, changing tables t1, t2 or t3 or removing cardnumber, and then expect
 * different publish flags or a VoucherException. Template loads the file anew on each call, so one
 * test's edits never reach another.
 */
using System;
using System.IO;
using System.Xml;
using UFIDA.U8.UAP.Voucher.Elements;
using UFIDA.U8.UAP.Voucher.Elements.Comm;
using Xunit;

namespace UAP.Tests
{
    /// <summary>010: reading a voucher definition into tables, items, keys and plug-ins.</summary>
    public class VoucherElementsTests
    {
        private static XmlDocument Template()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "SaleOrder.voucher.xml"));
            return doc;
        }

        [Fact]
        public void ReadsTheVoucherDefinition()
        {
            Voucher voucher = new Voucher(Template());
            Assert.Equal("SO01", voucher.CardNum);
            Assert.True(voucher.IsPublish);
            Assert.Equal("销售订单", voucher.DicVoucherName["zh-CN"]);
            Assert.Equal("SO_Main", voucher.MainTable.TableName);
            // the table without items is skipped, so main + one body
            Assert.Equal(2, voucher.Count);
            Assert.Equal("SO_Detail", voucher.GetFirstSubTable().TableName);
            // GetTableByFeild returns the table holding the named item, which for iQuantity is the
            // body.
            Assert.Equal("SO_Detail", voucher.GetTableByFeild("iQuantity").TableName);
            Assert.Equal("BO_SO", voucher.ListBoID);
            // VoucherPlugins is an array, and the template yields two plug-ins.
            Assert.Equal(2, voucher.PlugInSetting.VoucherPlugins.Length);
        }

        [Fact]
        public void ABodyCarriesItsParentsKeyAsForeignKey()
        {
            VoucherTable body = new Voucher(Template()).GetFirstSubTable();
            // The body's first foreign key entry is the VoucherItem for ID, the main table's key.
            Assert.Equal("ID", ((VoucherItem)body.ForeigPrimaryKey[0]).FieldName);
        }

        [Fact]
        public void EachSubtableKeepsItsOwnPublishFlagOnTheKeysItShares()
        {
            XmlDocument doc = Template();
            ((XmlElement)doc.SelectSingleNode("//table[@id='t1']")).SetAttribute("ispublish", "1");
            ((XmlElement)doc.SelectSingleNode("//table[@id='t2']")).SetAttribute("ispublish", "1");
            XmlElement empty = (XmlElement)doc.SelectSingleNode("//table[@id='t3']");
            // t3 becomes a second body with one item and is not the first subtable. Its ispublish
            // is not set in this test.
            empty.SetAttribute("isbody", "1");
            empty.SetAttribute("isfirstsubtable", "0");
            empty.InnerXml = "<item fieldname='cMemo' carditemname='Memo' attributeid='a4' tablename='SO_Empty' voucheritemtype='6' />";
            Voucher voucher = new Voucher(doc);

            Assert.True(((VoucherItem)voucher.MainTable.PrimaryKey[0]).IsPublish);
            Assert.True(((VoucherItem)voucher.GetTableByFeild("iQuantity").ForeigPrimaryKey[0]).IsPublish);
            // Each table keeps its own publish flag on the shared key. The foreign keys of t2 and
            // the primary key of t1 are published, while that of t3 is not.
            Assert.False(((VoucherItem)voucher.GetTableByFeild("cMemo").ForeigPrimaryKey[0]).IsPublish);
        }

        [Fact]
        public void ATableWithoutPrimaryKeyIsRefused()
        {
            XmlDocument doc = Template();
            ((XmlElement)doc.SelectSingleNode("//table[@id='t1']")).SetAttribute("primarykey", "");
            // An empty primarykey on t1 makes the constructor throw VoucherException.
            Assert.Throws<VoucherException>(() => new Voucher(doc));
        }

        [Fact]
        public void AMissingRequiredAttributeIsReported()
        {
            XmlDocument doc = Template();
            ((XmlElement)doc.SelectSingleNode("//voucher")).RemoveAttribute("cardnumber");
            // Without the cardnumber attribute on the voucher element, the constructor is expected
            // to throw VoucherException.
            Assert.Throws<VoucherException>(() => new Voucher(doc));
        }
    }
}
