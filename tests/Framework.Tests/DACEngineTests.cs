/*
 * Drives the DAC engine's static DACController. SQL frameworks are built in memory from a
 * CodeSmith template, rendered with or without control parameters, and their SQL text is compared.
 * A schema definition is parsed through the engine's non-public ConfigurationHandler by
 * reflection. Parameter names are mined from a table and from a persist schema, and passed
 * parameters are validated against metadata maps. The last test reaches for a server and a
 * session. The constructor deletes cached template files so each test renders from the current
 * text.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.Framework.DAC.Engine;
using SelsaRo.U8.Framework.DAC.Exceptions;
using SelsaRo.U8.Framework.DAC.Provider;
using SelsaRo.U8.Framework.LoginContext;
using Xunit;

namespace Framework.Tests
{
    /// <summary>Job: the DAC engine (part 124): compile SQL frameworks, mine and validate parameters, execute.</summary>
    public class DACEngineTests
    {
        // The query of the shipped SQL-framework definition (bin/Framework/SQLFramework.sql).
        private const string Template = "<%@ CodeTemplate Language=\"C#\" TargetLanguage=\"T-SQL\" %>\n"
            + "<%@ Property Name=\"OnlyInUse\" Type=\"System.Boolean\" Default=\"true\" %>\n"
            + "SELECT cInvCode, cInvName, cInvStd FROM Inventory WHERE cInvCCode = @cInvCCode<% if (OnlyInUse) { %> AND dEDate IS NULL<% } %> ORDER BY cInvCode";

        public DACEngineTests()
        {
            // The template folder below is built from InstallPath.Bin, so Use runs before it.
            InstallPath.Use();
            // A template file is written once per SQLID and kept: start from the current text.
            string templates = Path.Combine(InstallPath.Bin, "Bin", "CodeSmith");
            // A missing folder yields an empty list, so nothing is deleted.
            foreach (string file in Directory.Exists(templates) ? Directory.GetFiles(templates, "*Template*.cst") : new string[0])
            {
                File.Delete(file);
            }
        }

        private static SQLFramework Query(string sqlId, string text)
        {
            // The text is wrapped as a SELECT unit of command type Text with an empty schema under
            // a fixed framework name, and the SQLID names the template file the render writes.
            SQLUnit unit = new SQLUnit(sqlId, SQLUnitType.SELECT, text, new SQLUnitSchema(), "", true, CommandType.Text);
            return new QuerySQLFramework(unit, "SelsaRo.U8.Framework.DAC.InventoryByClass", FrameworkUnitType.QUERY);
        }

        [Fact]
        public void CompilesTheTemplateWithItsControlParameters()
        {
            SQLFramework framework = Query("InventoryTemplateDefault", Template + " ");
            // With no parameters, OnlyInUse takes its declared default of true, so the dEDate
            // condition stays in.
            DACController.EvolveSQLFramework(ref framework);
            Assert.Contains("@cInvCCode AND dEDate IS NULL ORDER BY", ((QuerySQLFramework)framework).QuerySQLUnit.SQLText);

            framework = Query("InventoryTemplate", Template);
            Hashtable paras = new Hashtable();
            paras["OnlyInUse"] = false;
            paras["@cInvCCode"] = "01";
            // OnlyInUse false drops the conditional block, while @cInvCCode stays in the SQL as a
            // placeholder and is not substituted.
            DACController.EvolveSQLFramework(ref framework, paras);
            string sql = ((QuerySQLFramework)framework).QuerySQLUnit.SQLText.Trim();
            Assert.Equal("SELECT cInvCode, cInvName, cInvStd FROM Inventory WHERE cInvCCode = @cInvCCode ORDER BY cInvCode", sql);
        }

        [Fact]
        public void TemplateRenderedWithoutControlParametersUsesItsDefaultsAfterARenderWithThem()
        {
            Hashtable paras = new Hashtable();
            paras["OnlyInUse"] = false;
            SQLFramework framework = Query("InventoryTemplate", Template);
            DACController.EvolveSQLFramework(ref framework, paras);
            framework = Query("InventoryTemplate", Template);
            // Rendering the same SQLID again without parameters must not reuse the false from the
            // earlier render.
            DACController.EvolveSQLFramework(ref framework);
            Assert.Contains("@cInvCCode AND dEDate IS NULL ORDER BY", ((QuerySQLFramework)framework).QuerySQLUnit.SQLText);
        }

        [Fact]
        public void SqlDefinitionGivesItsControlAndCommandParameters()
        {
            // The definition of the shipped SQL framework (bin/Framework/SQLFramework.sql).
            string definition = "<SQLFramework FrameworkType=\"QUERY\" xmlns=\"http://tempuri.org/SQLSchema.xsd\"><SQL SQLType=\"SELECT\"><ControlParameters><ControlParameter Name=\"OnlyInUse\" Type=\"Boolean\" Default=\"true\" /></ControlParameters>"
                + "<CommandParameters><CommandParameter Name=\"@cInvCCode\" Type=\"String\" Size=\"12\" isNullable=\"false\" /></CommandParameters></SQL></SQLFramework>";
            Type handler = typeof(DACController).Assembly.GetType("SelsaRo.U8.Framework.DAC.Engine.ConfigurationHandler", true);
            object parser = Activator.CreateInstance(handler, true);
            // Activator creates the handler through its non-public constructor, and Parse is found
            // among the non-public instance methods.
            SQLUnitSchema schema = (SQLUnitSchema)handler.GetMethod("Parse", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(parser, new object[] { definition });
            // The definition yields one control and one command parameter, keyed by name with the
            // @ kept.
            Assert.Equal(new object[] { "OnlyInUse" }, new ArrayList(schema.ControlParameterMetadataMap.Keys).ToArray());
            Assert.Equal(new object[] { "@cInvCCode" }, new ArrayList(schema.CommandParameterMetadataMap.Keys).ToArray());
        }

        [Fact]
        public void TemplateErrorsAndMissingControlParametersRaiseDACException()
        {
            SQLFramework broken = Query("BrokenTemplate", "SELECT <%= NoSuchProperty %> FROM Inventory");
            // An unknown property in a template expression fails compilation and surfaces as
            // DACException.
            Assert.Throws<DACException>(() => DACController.EvolveSQLFramework(ref broken));

            SQLFramework framework = Query("InventoryTemplate", Template);
            Hashtable paras = new Hashtable();
            paras["@cInvCCode"] = "01";
            // Once a parameter table is given, leaving out OnlyInUse raises DACException even
            // though the template declares a default.
            Assert.Throws<DACException>(() => DACController.EvolveSQLFramework(ref framework, paras));
        }

        [Fact]
        public void MinesCommandParametersPerStatement()
        {
            DataTable rows = new DataTable();
            rows.Columns.Add("cInvCode");
            rows.Columns.Add("iQuantity");
            // From a table, each column name gains an @ prefix and maps to itself, so two columns
            // give two entries.
            Hashtable fromRows = DACController.MineCommandParameters(rows);
            Assert.Equal(2, fromRows.Count);
            Assert.Equal("@iQuantity", fromRows["@iQuantity"]);

            SQLUnitSchema insertSchema = new SQLUnitSchema();
            insertSchema.CommandParameterMetadataMap["@cInvCode"] = "metadata";
            SQLUnit insert = new SQLUnit("InsertInventory", SQLUnitType.INSERT, "INSERT INTO Inventory (cInvCode) VALUES (@cInvCode)", insertSchema);
            PersistSQLFramework persist = new PersistSQLFramework("SelsaRo.U8.Framework.DAC.Inventory", FrameworkUnitType.PERSIST, "", insert);
            // From a persist schema the result is keyed by the lower-case statement kind, each
            // value holding that statement's command parameters, and the control side is an empty
            // table.
            Hashtable mined = DACController.MineCommandParameters(persist.Schema);
            Assert.Equal(new object[] { "insert" }, new ArrayList(mined.Keys).ToArray());
            Assert.True(((Hashtable)mined["insert"]).ContainsKey("@cInvCode"));
            Assert.Empty(DACController.MineControlParameters(persist.Schema)["insert"] as Hashtable);
        }

        [Fact]
        public void ValidatesPassedParametersAgainstTheMetadata()
        {
            Hashtable control = new Hashtable();
            control["OnlyInUse"] = null;
            Hashtable command = new Hashtable();
            command["@cInvCCode"] = null;
            Hashtable passed = new Hashtable();
            passed["OnlyInUse"] = true;
            passed["@cInvCCode"] = "01";
            // Every passed key is declared in one of the two maps, so this returns without
            // throwing.
            DACController.AnalyzeSQLFrameworkSchema(passed, control, command);

            passed["@cInvName"] = "x";
            // An undeclared @ name is rejected, and the message names it.
            Assert.Contains("@cInvName", Assert.Throws<DACException>(() => DACController.AnalyzeSQLFrameworkSchema(passed, control, command)).Message);
            passed.Remove("@cInvName");
            passed["Active"] = true;
            // A name without @ that is missing from the control map is rejected, and the message
            // names it too.
            Assert.Contains("Active", Assert.Throws<DACException>(() => DACController.AnalyzeSQLFrameworkSchema(passed, control, command)).Message);
            // With an empty control map, neither OnlyInUse nor Active is rejected.
            DACController.AnalyzeSQLFrameworkSchema(passed, new Hashtable(), command);

            Hashtable commandValues = new Hashtable();
            commandValues["OnlyInUse"] = false;
            // Command values holding OnlyInUse, a key already in the passed table, make the merge
            // throw.
            Assert.Throws<DACException>(() => DACController.MergeParameters(passed, commandValues));
        }

        [Fact]
        public void ExecutionGoesToTheConfiguredServerOrNeedsASignedInSession()
        {
            SQLFrameworkSystem system = new SQLFrameworkSystem("data source=127.0.0.1;initial catalog=SQLFramework;Connect Timeout=2;user id=sa;password=");
            Assert.Throws<SqlException>(() => system.GetAllQuerySQLFramework());

            CalledContext context = new CalledContext();
            context.token = "no session";
            // A token that matches no signed-in session makes the query fail as DACException.
            Assert.Throws<DACException>(() => new DACPlayer(context).QueryDataSet("SelsaRo.U8.Framework.DAC.InventoryByClass"));
        }
    }
}
