/*
 * Checks the change-history providers of several bill types: a static constructor signs in once to
 * the local account and stores the login information and token on Cryptography before any test
 * runs. The tests then check that the production order provider reaches the database as soon as it
 * is built, how display categories pick their caption, that after-analysis only needs a connection
 * when the log has rows, and that the history datasets keep their typed tables through binary
 * serialization. Category builds a provider's category class by name through reflection, and Value
 * fills required columns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using Selsaro.U8.Framework.VMG;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Variation.History.BO;
using SelsaRo.U8.Variation.History.EX;
using SelsaRo.U8.Variation.History.MOM;
using SelsaRo.U8.Variation.History.OM;
using SelsaRo.U8.Variation.History.PU;
using SelsaRo.U8.Variation.History.SA;
using Xunit;

namespace History.Tests
{
    /// <summary>The bill-type providers of the change history (123).</summary>
    public class VariationHistoryTests
    {
        /// <summary>
        /// Runs once before the first test, and the sign-in result is not checked, so a failed
        /// sign-in only shows up later.
        /// </summary>
        static VariationHistoryTests()
        {
            clsLogin login = new clsLogin();
            login.login("MO", "demo", "", "localhost", "2024-02-01", "001", "");
            Cryptography.LoginInfo = login.GetLoginInfo();
            Cryptography.m_userToken = login.userToken;
        }

        [Fact]
        public void ProductionOrderProviderRegistersItsTablesOnTheSignedInAccountDatabase()
        {
            // the engine creates the provider, which registers its tracked tables at once; no SQL Server runs here
            Assert.ThrowsAny<SqlException>(() => new MOMVariationBillType());
        }

        [Fact]
        public void DisplayCategoriesShowTheirOwnCaptionOrTheTablesCaption()
        {
            // The table's caption is a resource key.
            VariationBillTable header = new VariationBillTable("SO_SOMainHistory", "U8.PUB.UAMENU.13772", new VariationBillField[0]);
            IVariationDisplayCategory sales = Category(typeof(SAVariationBillType), "SOMainDisplayCategory", header);
            // The sales category ignores a caption set from outside: it always shows the table's
            // resource caption, formatted.
            sales.Caption = "typed by the engine";
            Assert.Equal(ResourceFormatter.Format(CResource.CreateResource("U8.PUB.UAMENU.13772")), sales.Caption);

            // A caption with the "string:" prefix is shown as the text after the prefix, and the
            // purchase category keeps a caption set later.
            VariationBillTable orders = new VariationBillTable("PO_PomainHistory", "string:Purchase orders", new VariationBillField[0]);
            IVariationDisplayCategory purchase = Category(typeof(PUVariationBillType), "PUMainDisplayCategory", orders);
            Assert.Equal("Purchase orders", purchase.Caption);
            purchase.Caption = "Orders";
            Assert.Equal("Orders", purchase.Caption);
            Assert.Same(orders, purchase.Table);
        }

        [Fact]
        public void AfterAnalysisRunsItsProcedureOnlyForLoggedChanges()
        {
            DataTable log = new DataTable();
            log.Columns.Add("Id", typeof(int));
            BOAfterAnalysis analysis = new BOAfterAnalysis();
            // An empty log runs no procedure and needs no connection, so nothing is thrown.
            analysis.BillProcess(new DataView(log));
            // Once the log has ids, the call needs the engine's connection, which is not set here,
            // so it throws InvalidOperationException.
            log.Rows.Add(120);
            log.Rows.Add(115);
            // with a log range it calls Usp_BO_UpdHistoryData on the engine's connection, which is not given here
            Assert.Throws<InvalidOperationException>(() => analysis.BillProcess(new DataView(log)));
            Assert.Throws<InvalidOperationException>(() => new MOMAfterAnalysis().BillProcess(new DataView(log)));
        }

        [Fact]
        public void HistoryDataSetsKeepTheirTypedTablesThroughSerialization()
        {
            foreach (DataSet history in new DataSet[] { new HistoryBO(), new HistoryMOM(), new HistorySA(), new HistoryOM(), new HistoryEX(), new HistoryPU() })
            {
                // Each dataset must have at least one table, and each table must carry a
                // change-log id column.
                Assert.NotEqual(0, history.Tables.Count);
                foreach (DataTable table in history.Tables)
                {
                    Assert.True(table.Columns.Contains("VariationLogId"), table.TableName);
                    DataRow row = table.NewRow();
                    foreach (DataColumn column in table.Columns)
                    {
                        // Only required, non-auto-increment columns get a placeholder, since
                        // auto-increment columns number themselves.
                        if (!column.AllowDBNull && !column.AutoIncrement) row[column] = Value(column.DataType);
                    }
                    table.Rows.Add(row);
                }
                DataSet copy;
                using (MemoryStream stream = new MemoryStream())
                {
                    // A binary round trip, after which the copy must come back as the same typed
                    // dataset.
                    new BinaryFormatter().Serialize(stream, history);
                    stream.Position = 0;
                    copy = (DataSet)new BinaryFormatter().Deserialize(stream);
                }
                Assert.IsType(history.GetType(), copy);
                foreach (PropertyInfo property in history.GetType().GetProperties())
                {
                    if (!typeof(DataTable).IsAssignableFrom(property.PropertyType)) continue;
                    DataTable table = (DataTable)property.GetValue(copy, null);
                    Assert.NotNull(table);
                    // Each property of the copy that is typed as a table must be the very table of
                    // that name in its Tables, and must hold the one row added before serializing.
                    Assert.Same(copy.Tables[table.TableName], table);
                    Assert.Equal(1, table.Rows.Count);
                }
            }
        }

        private static object Value(Type type)
        {
            // Gives "x" for strings, a fixed date, and 1 converted to any other column type.
            return type == typeof(string) ? "x" : type == typeof(DateTime) ? (object)new DateTime(2024, 2, 1) : Convert.ChangeType(1, type);
        }

        private static IVariationDisplayCategory Category(Type provider, string name, IVariationBillTable table)
        {
            // The class must be a top-level type in the provider's namespace and assembly, and
            // throwOnError makes a wrong name fail at once.
            Type type = provider.Assembly.GetType(provider.Namespace + "." + name, true);
            // The flags let reflection reach a non-public constructor, which gets the table as its
            // only argument.
            return (IVariationDisplayCategory)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { table }, null);
        }
    }
}
