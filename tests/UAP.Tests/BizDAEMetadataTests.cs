/*
 * Round-trips BizDAE metadata elements through Serialize and Deserialize and checks that markup
 * characters survive. It also checks that an enum is read from the node it is given, that the
 * element collections take plain arrays and leave each item's SecDevProjectNo alone, and that tree
 * nodes find descendants. Every test builds its elements in memory, and only the last one hands a
 * request to DBServiceProxy.
 */
using System;
using System.Xml;
using UFIDA.U8.UAP.Services.BizDAE;
using UFIDA.U8.UAP.Services.BizDAE.DBServices;
using UFIDA.U8.UAP.Services.BizDAE.Elements;
using Xunit;

namespace UAP.Tests
{
    /// <summary>062/039: metadata that holds markup characters, enums, the element collections, and plain function requests.</summary>
    public class BizDAEMetadataTests
    {
        /// <summary>
        /// Holds an ampersand, double quotes and both angle brackets. A serializer that does not
        /// escape them either yields XML that fails to parse or loses text on the way back.
        /// </summary>
        private const string Text = "R&D \"Orders\" <new>";

        [Fact]
        public void NamesWithMarkupCharactersSurviveTheXmlForm()
        {
            BusinessObject bo = new BusinessObject("BO_SO", "", "", Text, "", "");
            BusinessObject boCopy = new BusinessObject();
            boCopy.Deserialize(bo.Serialize());
            Assert.Equal(Text, boCopy.Name);

            Entity entityCopy = new Entity();
            entityCopy.Deserialize(new Entity(Text, "").Serialize());
            Assert.Equal(Text, entityCopy.Name);
        }

        [Fact]
        public void QueryTextsWithMarkupCharactersSurviveTheXmlForm()
        {
            Parameter parameter = new Parameter("@code", DataTypeEnum.String, "a&b<c", "");
            Parameter parameterCopy = new Parameter();
            parameterCopy.Deserialize(parameter.Serialize());
            Assert.Equal("a&b<c", parameterCopy.DefaultValue);

            SQLQuerySetting procedure = new SQLQuerySetting("Orders", "EXEC p_List '<a>&b'", "");
            SQLQuerySetting procedureCopy = new SQLQuerySetting();
            procedureCopy.Deserialize(procedure.Serialize());
            Assert.Equal("EXEC p_List '<a>&b'", procedureCopy.Content);

            SQLChildQuery child = new SQLChildQuery("Lines", "EXEC p_Lines '<a>&b'", "");
            // Only checks that the serialized child query is well-formed. LoadXml throws
            // XmlException otherwise, and there is no Deserialize round trip for this element.
            new XmlDocument().LoadXml(child.Serialize());

            ERChildQuerySetting erChild = new ERChildQuerySetting("Lines", "");
            erChild.SQLScript = "SELECT 1 WHERE 1 < 2 AND 'a' <> '&'";
            ERChildQuerySetting erChildCopy = new ERChildQuerySetting();
            erChildCopy.Deserialize(erChild.Serialize());
            Assert.Equal(erChild.SQLScript, erChildCopy.SQLScript);
        }

        [Fact]
        public void AnEnumIsReadFromItsOwnNode()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<enums>"
                + "<meta id=\"E1\"><enumdef><enum type=\"int\" name=\"Colour\"><enumitem value=\"1\" caption=\"Red\"/></enum></enumdef></meta>"
                + "<meta id=\"E2\"><enumdef><enum type=\"int\" name=\"Size\"><enumitem value=\"1\" caption=\"Small\"/></enum></enumdef></meta>"
                + "</enums>");
            EnumMeta size = new EnumMeta();
            // ChildNodes[1] is the E2 meta, so the expected id, name and caption show that
            // Deserialize reads the node handed to it and not the first enum in the document.
            size.Deserialize(doc.DocumentElement.ChildNodes[1]);
            Assert.Equal("E2", size.EnumID);
            Assert.Equal("Size", size.Name);
            Assert.Equal("Small", size.EnumItems["1"]);

            // a stored definition whose root is the enumdef itself
            EnumMeta colour = new EnumMeta();
            // The string overload takes the id from an attribute on the enumdef root itself, as
            // there is no surrounding meta element here.
            colour.Deserialize("<enumdef id=\"E1\"><enum type=\"int\" name=\"Colour\"><enumitem value=\"1\" caption=\"Red\"/></enum></enumdef>");
            Assert.Equal("Colour", colour.Name);
        }

        [Fact]
        public void CollectionsTakePlainObjectArraysAndKeepEachItemsProjectNumber()
        {
            QueryFunction function = new QueryFunction("List", "");
            SQLQuerySetting setting = new SQLQuerySetting("Orders", new SQLScript(), "");
            ConditionCollection conditions = new ConditionCollection(setting);
            conditions.AddRange(new object[] { new Condition("a = 1", false), new Condition("b = 2", false) });
            Assert.Equal(2, conditions.Count);
            GroupItemCollection groups = new GroupItemCollection(setting);
            // InertRange is called by that name. Inserting one item at index 0 of the empty
            // collection gives a Count of 1.
            groups.InertRange(0, new object[] { new GroupItem("T", "cCode") });
            Assert.Equal(1, groups.Count);

            ((IXmlFormatter)setting).SecDevProjectNo = "P2";
            function.QuerySettings.AddRange(new QuerySetting[] { setting });
            Assert.Equal("P2", ((IXmlFormatter)setting).SecDevProjectNo);
            Entity entity = new Entity("SO", "");
            Property property = new Property("cCode", DataTypeEnum.String, "");
            ((IXmlFormatter)property).SecDevProjectNo = "P2";
            entity.Properties.AddRange(new Property[] { property });
            Assert.Equal("P2", ((IXmlFormatter)property).SecDevProjectNo);
        }

        [Fact]
        public void ALeafBelowANodeIsItsDescendant()
        {
            DTTreeNode leaf = new DTTreeNode();
            DTTreeNode parent = new DTTreeNode(new DTTreeNode[] { leaf });
            DTTreeNode root = new DTTreeNode(new DTTreeNode[] { parent });
            // BeDescendant follows more than one level, since leaf sits two levels below root. The
            // reverse call is false.
            Assert.True(root.BeDescendant(leaf));
            Assert.False(leaf.BeDescendant(root));
        }

        [Fact]
        public void AFunctionRequestThatIsNoQueryIsHandedToTheDataService()
        {
            const string db = "Provider=SQLOLEDB;Data Source=localhost;Initial Catalog=UFMeta_001;User ID=sa;Password=x;Connect Timeout=2";
            FunctionRequest request = new FunctionRequest("BO_SO", "Save", db, db);
            // A plain FunctionRequest for Save is expected to be refused with a DBServiceException
            // whose message joins the business object and function as BO_SO.Save. A QueryRequest,
            // by contrast, runs on to the connection.
            Exception ex = Record.Exception(() => new DBServiceProxy().Execute(new FunctionRequest[] { request }));
            Assert.IsType<DBServiceException>(ex);
            Assert.Equal("BO_SO.Save is no query request", ex.Message);
        }
    }
}
