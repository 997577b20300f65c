/*
 * Exercises the business-object metadata classes and their data helpers. A shared sale-order
 * fixture is turned to XML and read back, and column-key and connection-string rules are checked.
 * DataTables are turned into ADODB recordsets, both directly and through a surrogate sent with
 * BinaryFormatter, and a SQL script is rendered as text. SaleOrderBO is also the starting point
 * for the IDE and service tests, so the names it sets (BO_SO, List, Orders, SO_List) are what
 * those tests look up.
 */
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UFIDA.U8.UAP.Services.BizDAE;
using UFIDA.U8.UAP.Services.BizDAE.Elements;
using Xunit;

namespace UAP.Tests
{
    /// <summary>062: the business-object metadata, its XML form and the data helpers.</summary>
    public class BizDAEElementsTests
    {
        /// <summary>
        /// Builds one object with one query function holding one SQL setting; lookups here and in
        /// the other test classes go through Functions["List"] and QuerySettings["Orders"], so
        /// renaming them breaks those tests.
        /// </summary>
        internal static BusinessObject SaleOrderBO()
        {
            BusinessObject bo = new BusinessObject("BO_SO", "", "", "SaleOrder", "", "Sale orders");
            QueryFunction function = new QueryFunction("List", "Order list");
            SQLQuerySetting setting = new SQLQuerySetting("Orders",
                new SQLScript(false, "SELECT cCode, dDate", "FROM SO_Main", "", "ORDER BY cCode", "", "", -1), "orders");
            // The result table is named after construction; both the XML round trip and the
            // querist test expect SO_List back.
            setting.QueryResultTable.Name = "SO_List";
            function.QuerySettings.Add(setting);
            bo.Functions.Add(function);
            return bo;
        }

        [Fact]
        public void ABusinessObjectSurvivesItsXmlForm()
        {
            BusinessObject copy = new BusinessObject();
            copy.Deserialize(SaleOrderBO().Serialize());
            Assert.Equal("SaleOrder", copy.Name);
            QueryFunction function = (QueryFunction)copy.Functions["List"];
            SQLQuerySetting setting = (SQLQuerySetting)function.QuerySettings["Orders"];
            Assert.Equal("FROM SO_Main", setting.Script.FromPart);
            Assert.Equal("SO_List", setting.QueryResultTable.Name);
        }

        [Fact]
        public void OnlyOneColumnOfAPhysicsTableIsItsPrimaryKey()
        {
            PhysicsTable table = new PhysicsTable();
            PhysicsTableColumn id = new PhysicsTableColumn("ID", DataTypeEnum.Int32, true, "");
            PhysicsTableColumn code = new PhysicsTableColumn("cCode", DataTypeEnum.String, false, "");
            table.Columns.Add(id);
            table.Columns.Add(code);
            // ID's constructor gets true where cCode's gets false; the asserts expect that marking
            // cCode afterwards leaves ID without the flag.
            code.BePrimaryKey = true;
            Assert.False(id.BePrimaryKey);
            Assert.True(code.BePrimaryKey);
        }

        [Fact]
        public void AnOleDbConnectionStringBecomesASqlClientOne()
        {
            // The OLE DB keys are expected to map to SqlClient ones: Server=db1 becomes Data
            // Source=db1, Database becomes Initial Catalog, uid becomes User ID, and the Provider
            // entry is dropped.
            string net = new RegexUtil().GetNetDBConnStr("Provider=SQLOLEDB;Server=db1;Database=UFMeta;uid=sa;pwd=x");
            Assert.DoesNotContain("Provider", net);
            Assert.Contains("Data Source=db1;", net);
            Assert.Contains("Initial Catalog=UFMeta;", net);
            Assert.Contains("User ID=sa;", net);
        }

        [Fact]
        public void ADataTableBecomesARecordsetFromTheStartRow()
        {
            DataTable table = new DataTable("T");
            table.Columns.Add("cCode", typeof(string));
            table.Columns.Add("iQty", typeof(decimal));
            table.Rows.Add("A", 1m);
            table.Rows.Add("B", 2m);
            table.Rows.Add("C", 3m);
            // With rows A, B and C, a start of 1 and a count of 1 must yield the single record B,
            // so the start row is zero-based; the decimal column must map to adDecimal.
            ADODB.Recordset rs = DTToRSConverter.ConvertToRS(table, 1, 1);
            Assert.Equal(1, rs.RecordCount);
            rs.MoveFirst();
            Assert.Equal("B", rs.Fields["cCode"].Value);
            Assert.Equal(ADODB.DataTypeEnum.adDecimal, rs.Fields["iQty"].Type);
        }

        [Fact]
        public void AnUnsignedShortColumnKeepsValuesAboveAByte()
        {
            DataTable table = new DataTable("T");
            table.Columns.Add("iQty", typeof(ushort));
            // 300 is above the 255 a byte holds, so a narrowing conversion would show here; the
            // column must map to adUnsignedSmallInt and keep the full value.
            table.Rows.Add((ushort)300);
            ADODB.Recordset rs = DTToRSConverter.ConvertToRS(table);
            rs.MoveFirst();
            Assert.Equal(ADODB.DataTypeEnum.adUnsignedSmallInt, rs.Fields["iQty"].Type);
            Assert.Equal((ushort)300, rs.Fields["iQty"].Value);
        }

        [Fact]
        public void ATableSentAsARecordsetKeepsItsColumnTypes()
        {
            DataTable table = new DataTable("T");
            table.Columns.Add("iQty", typeof(int));
            table.Rows.Add(300);
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            // The surrogate is written and read back with BinaryFormatter before the recordset is
            // rebuilt, so the column type must survive serialization: an int column comes back as
            // adInteger.
            formatter.Serialize(stream, new RecordsetSurrogate(table));
            stream.Position = 0;
            ADODB.Recordset rs = ((RecordsetSurrogate)formatter.Deserialize(stream)).GetRemotingRecordset();
            rs.MoveFirst();
            Assert.Equal(ADODB.DataTypeEnum.adInteger, rs.Fields["iQty"].Type);
            Assert.Equal(300, rs.Fields["iQty"].Value);
        }

        [Fact]
        public void AQueryReadBackKeepsTheExtensionParametersStoredUnderItsName()
        {
            BusinessObject bo = SaleOrderBO();
            ((IXmlFormatter)bo).IncludeSecDevInfo = false;
            SQLQuerySetting setting = (SQLQuerySetting)((QueryFunction)bo.Functions["List"]).QuerySettings["Orders"];
            setting.Parameters.Add(new Parameter("@year", DataTypeEnum.Int32, "2024", ""), "P2");
            string xml = bo.Serialize();
            // With IncludeSecDevInfo off, the added parameter is expected to be left out of the
            // XML; SecDevItems is turned into XML here and spliced in before the closing tag, and
            // exactly one parameter must come back.
            string items = SecDevUtil.ToSecDevItemXml(((IXmlFormatter)bo).SecDevItems, true);

            BusinessObject copy = new BusinessObject();
            copy.Deserialize(xml.Replace("</BusinessObject>", items + "</BusinessObject>"));
            SQLQuerySetting read = (SQLQuerySetting)((QueryFunction)copy.Functions["List"]).QuerySettings["Orders"];
            Assert.Equal(1, read.Parameters.Count);
            Assert.Equal("@year", ((Parameter)read.Parameters[0]).Name);
        }

        [Fact]
        public void TopAndDistinctAreWrittenIntoTheSelect()
        {
            SQLScript script = new SQLScript(true, "SELECT a", "FROM t", "", "", "", "", 5);
            // Line breaks and double spaces are flattened so the prefix check does not depend on
            // how ToSqlString lays out its text; the leading true gives DISTINCT and the trailing
            // 5 gives TOP 5.
            Assert.StartsWith("SELECT DISTINCT TOP 5 a", script.ToSqlString().Replace("\n", " ").Replace("  ", " "));
        }
    }
}
