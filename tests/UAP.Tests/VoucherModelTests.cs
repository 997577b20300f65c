/*
 * Exercises the voucher design model: how a typed attribute serializes to XML and follows renames,
 * and what component-model descriptors show a property grid. SaleOrder builds a fresh voucher for
 * each test that needs one, with a head entity and two double attributes. Descriptors are fetched
 * through TypeDescriptor after each setting, so dynamic visibility and read-only changes show up.
 * The last test expects the table-name check against a database that does not answer to fail.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Xml;
using UFIDA.U8.UAP.Voucher.DataAccess;
using UFIDA.U8.UAP.Voucher.Model;
using Xunit;

namespace UAP.Tests
{
    /// <summary>044: designing a voucher, its entities and typed attributes, as the property grid sees them.</summary>
    public class VoucherModelTests
    {
        /// <summary>
        /// The filter and column-set XML both name Qty so the rename test can watch it change; the
        /// head is stored in Entitys under its EntityID and is also set as HeadEntity.
        /// </summary>
        private static VoucherObject SaleOrder(out Entity head, out AttributeDouble qty, out AttributeDouble amount)
        {
            VoucherObject voucher = new VoucherObject();
            voucher.CardNumber = "SO01";
            voucher.TemplateID = "T1";
            voucher.FilterXml = "<filter field=\"Qty\"/>";
            voucher.ColSetXml = "<col name=\"Qty\"/>";
            head = new Entity(voucher);
            head.EntityID = "SO01_E001";
            head.Name = "Head";
            voucher.Entitys.Add(head.EntityID, head);
            voucher.HeadEntity = head;
            qty = NewDouble(voucher, head, "A1", "Qty", "iQuantity");
            amount = NewDouble(voucher, head, "A2", "Amount", "iMoney");
            return voucher;
        }

        /// <summary>
        /// Registers a double attribute on the SO_Main table in the entity's Attributes under its
        /// ID, with a single text entry whose value is the attribute name.
        /// </summary>
        private static AttributeDouble NewDouble(VoucherObject voucher, Entity entity, string id, string name, string field)
        {
            AttributeDouble att = new AttributeDouble();
            att.Voucher = voucher;
            att.ID = id;
            att.EntityID = entity.EntityID;
            att.Name = name;
            att.FieldName = field;
            att.TableName = "SO_Main";
            att.Texts = "<texts><text languageid=\"zh-CN\" value=\"" + name + "\"/></texts>";
            att.Type = EntityAttributeType.Double;
            entity.Attributes.Add(id, att);
            return att;
        }

        [Fact]
        public void AnAttributeIsWrittenWithItsScriptsInFieldTerms()
        {
            Entity head;
            AttributeDouble qty, amount;
            VoucherObject voucher = SaleOrder(out head, out qty, out amount);
            // The script's target and body both use FullID values; the expected XML shows them
            // rewritten as [table.field] references, so Amount's FullID becomes [SO_Main.iMoney].
            EventScript calc = new EventScript();
            calc.TargetAttribute = amount.FullID;
            calc.Content = qty.FullID + "*2";
            amount.ChangeEvents.Add(0, calc);

            XmlDocument doc = new XmlDocument();
            XmlElement item = doc.CreateElement("item");
            doc.AppendChild(item);
            amount.ToXmlString(item);

            Assert.Equal("T", item.GetAttribute("cardsection"));
            Assert.Equal("4", item.GetAttribute("fieldtype"));
            Assert.Equal("3", item.GetAttribute("reftype"));
            Assert.Equal("Amount", item.SelectSingleNode("texts/text/@value").Value);
            Assert.Equal("[SO_Main.iMoney]=[SO_Main.iQuantity]*2", ((XmlElement)item.SelectSingleNode("scripts/valuechangescripts/script")).GetAttribute("content"));
        }

        [Fact]
        public void TheGridShowsDisplayTextsAndWhatTheAttributeLeavesVisible()
        {
            // IsNull and ID are expected to have no descriptor at all, Name a localized display
            // name, and Texts a read-only descriptor.
            AttributeMaker maker = new AttributeMaker();
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(maker);
            Assert.Null(props["IsNull"]);
            Assert.Null(props["ID"]);
            Assert.Equal("属性名称", props["Name"].DisplayName);
            Assert.True(props["Texts"].IsReadOnly);
        }

        [Fact]
        public void UsingADefaultValueUnlocksIt()
        {
            AttributeString text = new AttributeString();
            text.UseDefaultValue = false;
            // DefaultValue's read-only state follows UseDefaultValue, so the descriptor is fetched
            // again after each change instead of being reused.
            Assert.True(TypeDescriptor.GetProperties(text)["DefaultValue"].IsReadOnly);
            text.UseDefaultValue = true;
            Assert.False(TypeDescriptor.GetProperties(text)["DefaultValue"].IsReadOnly);
        }

        [Fact]
        public void RenamingAnAttributeRenamesItInTheFilterAndColumnSet()
        {
            Entity head;
            AttributeDouble qty, amount;
            VoucherObject voucher = SaleOrder(out head, out qty, out amount);
            bool raised = false;
            // Renaming Qty is expected both to raise NameChanged and to replace the old name in
            // the voucher's filter and column-set XML.
            qty.NameChanged += delegate { raised = true; };
            qty.Name = "Quantity";
            Assert.Equal("<filter field=\"Quantity\"/>", voucher.FilterXml);
            Assert.Equal("<col name=\"Quantity\"/>", voucher.ColSetXml);
            Assert.True(raised);
        }

        [Fact]
        public void TableAndEngineModesStayTogether()
        {
            // Choosing the existing-object table setting is expected to set DbEngineModel to None,
            // and the other setting to copy the same text into DBEngineModelSetting.
            Entity entity = new Entity();
            entity.TableModelSetting = "使用已存在的对象";
            Assert.Equal(TableModel.Existed, entity.TableModel);
            Assert.Equal(DbEngineModel.None, entity.DbEngineModel);
            entity.TableModelSetting = "自动创建";
            Assert.Equal("自动创建", entity.DBEngineModelSetting);

            // CodeFieldSetting takes a field name followed by a parenthesized label, and CodeField
            // keeps the part before the parenthesis, so the setting below gives cCode.
            TreeNavigationEntity tree = new TreeNavigationEntity();
            Assert.Equal(DbEngineModel.Existed, tree.DbEngineModel);
            Assert.Null(TypeDescriptor.GetProperties(tree)["TableModelSetting"]);
            tree.CodeFieldSetting = "cCode(编码)";
            Assert.Equal("cCode", tree.CodeField);
        }

        [Fact]
        public void TheListedPrimaryKeyTypesReadBack()
        {
            Entity entity = new Entity();
            PropertyDescriptor pk = TypeDescriptor.GetProperties(entity)["PkTypeString"];
            // Each standard value the converter offers is set through the descriptor, as the grid
            // would set it, and must read back unchanged.
            foreach (object text in pk.Converter.GetStandardValues())
            {
                pk.SetValue(entity, text);
                Assert.Equal(text, entity.PkTypeString);
            }
        }

        [Fact]
        public void ANewTableNameIsCheckedAgainstTheAccountDatabase()
        {
            // this machine: no SQL Server listens here
            MetaData.DefaultDataConStr = "Data Source=localhost;Initial Catalog=UFDATA_001_2024;User ID=sa;Password=x;Connect Timeout=2";
            // With IsPublished false, setting a table name is expected to consult the database;
            // the connection fails, SqlException escapes the setter and TableName stays null.
            Entity entity = new Entity();
            entity.IsPublished = false;
            Assert.Throws<SqlException>(() => entity.TableName = "SO_Main");
            Assert.Null(entity.TableName);
        }
    }
}
