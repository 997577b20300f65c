/*
 * Opens the part-routing card MO01003 through UIPController and runs New and GetHeadProperty. It
 * checks that New returns head and detail rowsets whose XML schema declares each column their rows
 * carry. It also checks that a new card returns empty creator and modify-date fields.
 * AssertColumnsDeclared checks a rowset by matching each row attribute against the AttributeType
 * elements of the row schema.
 */
using System.Xml;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.WELNOREN.DP;
using Xunit;

namespace MO.Tests
{
    /// <summary>
    /// An order-module card as the UI engine opens it: New builds the head and detail rowsets, each
    /// from the module's layout schema of that screen part and the rows the part writes.
    /// </summary>
    public class CardTests
    {
        public CardTests()
        {
            SignIn.Demo();
        }

        [Fact]
        public void NewPartRoutingCardBuildsItsRowsetsOnTheLayoutSchemas()
        {
            UIPController controller = new UIPController();
            Task open = new Task("ShowProgram");
            open["ModuleName"] = "MO";
            open["ProgramName"] = "MO01003";
            // ShowProgram must succeed before New, because New runs on the program the controller
            // has opened.
            Assert.Equal(TaskResultCode.OK, controller.Start(new DPFlowObject(), open).State);
            TaskResult result = controller.Execute(new Task("New"), "New");
            Assert.Equal(TaskResultCode.OK, result.State);
            // A new card has one head row and no detail rows.
            AssertColumnsDeclared((string)result["HeadXml"], 1);
            AssertColumnsDeclared((string)result["DetailXml"], 0);
        }

        [Fact]
        public void NewPartRoutingCardGivesItsCreatorAndModifierFields()
        {
            UIPController controller = new UIPController();
            Assert.Equal(TaskResultCode.OK, JobTests.Run(controller, "MO01003", "New").State);
            Task read = new Task("GetHeadProperty");
            // The fields asked for are set on the request, and the result returns their values
            // under the same names.
            read["CreateUser"] = "";
            read["ModifyDate"] = "";
            TaskResult result = controller.Execute(read, "GetHeadProperty");
            Assert.Equal(TaskResultCode.OK, result.State);
            // A card that is not yet saved has no creator or modify date, so both come back empty.
            Assert.Equal("", result["CreateUser"]);
            Assert.Equal("", result["ModifyDate"]);
        }

        /// <summary>The rowset has the rows, and its schema declares each column they carry.</summary>
        private static void AssertColumnsDeclared(string xml, int rows)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            // These are the schema, data and row prefixes of the ADO XML rowset format the cards
            // write.
            ns.AddNamespace("s", "uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882");
            ns.AddNamespace("rs", "urn:schemas-microsoft-com:rowset");
            ns.AddNamespace("z", "#RowsetSchema");
            XmlNodeList found = doc.SelectNodes("//rs:data/z:row", ns);
            // The row count must match exactly, so a stray or missing row fails the test.
            Assert.Equal(rows, found.Count);
            foreach (XmlElement row in found)
            {
                foreach (XmlAttribute column in row.Attributes)
                    Assert.NotNull(doc.SelectSingleNode("//s:ElementType[@name='row']/s:AttributeType[@name='" + column.Name + "']", ns));
            }
        }
    }
}
