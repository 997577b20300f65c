/*
 * Builds a VoucherObject with one head entity and checks three attribute design paths. These are
 * naming a new attribute, writing a base-info property with no reference object, and the
 * customizing rows offered for a money column. The helper gives FilterXml and ColSetXml entries
 * with empty field names, so any rewrite caused by naming an attribute would show in those
 * strings.
 */
using System.ComponentModel;
using System.Xml;
using UFIDA.U8.UAP.Voucher.Model;
using Xunit;

namespace UAP.Tests
{
    /// <summary>044: designing new attributes of a voucher: naming, references not yet chosen and the customizing rows.</summary>
    public class VoucherAttributeDesignTests
    {
        private static VoucherObject Voucher(out Entity head)
        {
            VoucherObject voucher = new VoucherObject();
            voucher.FilterXml = "<filter field=\"\" caption=\"Qty\"/>";
            voucher.ColSetXml = "<col name=\"\"/>";
            head = new Entity(voucher);
            head.EntityID = "SO01_E001";
            head.Name = "Head";
            // The head is stored both in Entitys under its EntityID and as HeadEntity. The
            // attributes below point to it only through that EntityID.
            voucher.Entitys.Add(head.EntityID, head);
            voucher.HeadEntity = head;
            return voucher;
        }

        [Fact]
        public void NamingANewAttributeLeavesTheFilterAndColumnSetAlone()
        {
            Entity head;
            VoucherObject voucher = Voucher(out head);
            AttributeDouble att = new AttributeDouble();
            att.Voucher = voucher;
            att.ID = "A1";
            att.EntityID = head.EntityID;
            // Name is set last, after ID and EntityID, and both XML strings must come out
            // unchanged.
            att.Name = "Amount";
            Assert.Equal("<filter field=\"\" caption=\"Qty\"/>", voucher.FilterXml);
            Assert.Equal("<col name=\"\"/>", voucher.ColSetXml);
        }

        [Fact]
        public void ABaseInfoPropertyWithoutAChosenReferenceIsWritten()
        {
            Entity head;
            VoucherObject voucher = Voucher(out head);
            AttributeBaseInfoProperty att = new AttributeBaseInfoProperty();
            att.Voucher = voucher;
            att.ID = "A2";
            att.EntityID = head.EntityID;
            att.Name = "DeptName";
            att.FieldName = "cDepName";
            att.TableName = "SO_Main";
            att.Texts = "<texts/>";
            head.Attributes.Add(att.ID, att);

            XmlDocument doc = new XmlDocument();
            XmlElement item = doc.CreateElement("item");
            doc.AppendChild(item);
            // No reference object is set, so refobject and entityid are expected to be empty.
            // XmlElement.GetAttribute also returns an empty string for an absent attribute, so
            // either form passes.
            att.ToXmlString(item);
            Assert.Equal("", item.GetAttribute("refobject"));
            Assert.Equal("", item.GetAttribute("entityid"));
        }

        [Fact]
        public void MoneyColumnsOfferTheSumRow()
        {
            AttributeDouble money = new AttributeDouble();
            money.Type = EntityAttributeType.Money;
            // TypeDescriptor reads the properties that AttributeCustomInfo exposes. A Sum entry
            // must be among them when the wrapped attribute's Type is Money.
            Assert.NotNull(TypeDescriptor.GetProperties(new AttributeCustomInfo(money))["Sum"]);
        }
    }
}
