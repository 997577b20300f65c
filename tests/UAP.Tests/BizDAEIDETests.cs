/*
 * Drives the BizDAE IDE controls and the report-data wizard context against a sign-in that points
 * at a local server with nothing listening. Most tests first fill the shared BizDAEContext.Current
 * through SignedIn, so the editors and explorers read the same project and connection strings.
 * Tests that reach the database are expected to stop with a SqlException. The others build a sale
 * order from the shared fixture, hand a query setting to an editor, call ShowQueryInfo and then
 * UpdateQueryInfo, and check what was written back.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using UFIDA.U8.UAP.IDE.BizDAE;
using UFIDA.U8.UAP.IDE.BizDAE.Controls;
using UFIDA.U8.UAP.IDE.ReportDataGuide;
using UFIDA.U8.UAP.Services.BizDAE.Elements;
using Xunit;

namespace UAP.Tests
{
    /// <summary>011 and 024: the BizDAE IDE's login, explorer, query editors and the report-data wizard.</summary>
    public class BizDAEIDETests
    {
        // this machine: no SQL Server listens here, so the jobs run up to the connection
        private const string Server = "Data Source=localhost;User ID=sa;Password=x;Connect Timeout=2;Initial Catalog=";

        /// <summary>
        /// BizDAEContext.Current is one shared instance, so each call overwrites what an earlier
        /// test set; the project given here is what the editors compare a query's ProjectNo
        /// against.
        /// </summary>
        private static BizDAEContext SignedIn(string project)
        {
            BizDAEContext context = BizDAEContext.Current;
            context.AppServer = "";
            context.UFMetaDBConnStr = Server + "UFMeta_001";
            context.UFDataDBConnStr = Server + "UFDATA_001_2024";
            context.ProjectID = project;
            return context;
        }

        private static BusinessObject SaleOrderOf(string project)
        {
            BusinessObject bo = BizDAEElementsTests.SaleOrderBO();
            bo.ProjectNo = project;
            QueryFunction function = (QueryFunction)bo.Functions["List"];
            Parameter year = new Parameter("@Year", DataTypeEnum.Int32, null, "");
            // The default is given as the string "2024"; after the SQL editor writes back, it is
            // expected as the int 2024.
            year.DefaultValue = "2024";
            ((SQLQuerySetting)function.QuerySettings["Orders"]).Parameters.Add(year);
            function.QuerySettings.Add(new CustomQuerySetting("Custom", "", "My.Querist", "custom"));
            return bo;
        }

        [Fact]
        public void TheLastLoginIsRememberedForTheNextOne()
        {
            string cwd = Environment.CurrentDirectory;
            string file = Path.Combine(Application.StartupPath, "ConfigureUtil.LoginInfo.config");
            // Any existing config is kept so that the finally block can put it back, or delete the
            // file if there was none, leaving the machine as it was found.
            string saved = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                LoginConfigUtil.SaveLoginInfo("appsrv", Server + "UFDATA_001_2024", Server + "UFMeta_001");
                string server = "", app = "", meta = "";
                LoginConfigUtil.GetLoginInfo(ref server, ref app, ref meta);
                Assert.Equal("appsrv", server);
                Assert.Equal(Server + "UFDATA_001_2024", app);
                Assert.Equal(Server + "UFMeta_001", meta);
            }
            finally
            {
                if (saved == null)
                    File.Delete(file);
                else
                    File.WriteAllText(file, saved);
                Environment.CurrentDirectory = cwd;
            }
        }

        [Fact]
        public void TheExplorerReadsTheMetadataDatabase()
        {
            SignedIn("U8");
            // Building the explorer tree already queries the metadata database, so the constructor
            // itself throws.
            Assert.Throws<SqlException>(() => new BizDAEExploreTree());
        }

        [Fact]
        public void AnERQueryEditorReadsTheAuthorizationObjectsOfTheApplicationDatabase()
        {
            SignedIn("U8");
            // Unlike the explorer, this editor is built and given its query without a connection;
            // only ShowQuerySetting reaches the application database.
            ERQueryCtrl editor = new ERQueryCtrl();
            editor.Query = new ERQuerySetting("ERQuery1", "");
            Assert.Throws<SqlException>(() => editor.ShowQuerySetting());
        }

        [Fact]
        public void AFunctionsQueriesAreListedWhenItIsSelected()
        {
            SignedIn("U8");
            BusinessObject bo = SaleOrderOf("U8");
            using (Form form = new Form())
            {
                BOExploreeTree tree = new BOExploreeTree(bo);
                BOExploreeView view = new BOExploreeView(tree);
                form.Controls.Add(view);
                form.Controls.Add(tree);
                // Showing the form creates the controls before a node is selected; selecting List,
                // the top node's first child, fills the view with that function's queries and puts
                // each query's querist type in the second column.
                form.Show();
                Assert.Equal("SaleOrder", tree.TopNode.Text);
                tree.SelectedNode = tree.TopNode.Nodes[0];
                Assert.Equal(new[] { "Orders", "Custom" }, new[] { view.Items[0].Text, view.Items[1].Text });
                Assert.Equal("SQLQuerist", view.Items[0].SubItems[1].Text);
            }
        }

        [Fact]
        public void ASqlQueryIsWrittenBackFromItsEditor()
        {
            SignedIn("U8");
            SQLQuerySetting query = (SQLQuerySetting)((QueryFunction)SaleOrderOf("U8").Functions["List"]).QuerySettings["Orders"];
            SQLQueryCtrl editor = new SQLQueryCtrl();
            editor.Query = query;
            editor.ShowQueryInfo();
            // UpdateQueryInfo writes the edited fields back into the same SQLQuerySetting
            // instance, which is why the asserts read query rather than the editor.
            editor.UpdateQueryInfo(true);
            // select and from are edited in one box, which goes back as the select part
            Assert.Equal("SELECT cCode, dDate FROM SO_Main", query.Script.SelectPart);
            Assert.Equal("ORDER BY cCode", query.Script.OrderByPart);
            Assert.Equal(SqlStrToolType.Manual, query.SqlToolType);
            // a parameter's default is kept in its own type
            Assert.Equal(2024, ((Parameter)query.Parameters[0]).DefaultValue);
            Assert.True(editor.btnOk.Enabled);
        }

        private static void ClearDescription(Control editor)
        {
            // Finds the columns grid by name anywhere under the editor and clears the first row's
            // DescriptionCN in its DataView, as a user emptying the cell would; the update must
            // turn that DBNull into an empty string.
            DataGridView grid = (DataGridView)editor.Controls.Find("dgColumns", true)[0];
            ((System.Data.DataView)grid.DataSource)[0]["DescriptionCN"] = DBNull.Value;
        }

        [Fact]
        public void AClearedColumnDescriptionIsSavedAsEmptyText()
        {
            SignedIn("U8");
            QueryFunction function = (QueryFunction)SaleOrderOf("U8").Functions["List"];
            SQLQuerySetting sql = (SQLQuerySetting)function.QuerySettings["Orders"];
            sql.QueryResultTable.Columns.Add(new QueryResultColumn("cCode", DataTypeEnum.String, "编码"));
            SQLQueryCtrl sqlEditor = new SQLQueryCtrl();
            sqlEditor.Query = sql;
            sqlEditor.ShowQueryInfo();
            ClearDescription(sqlEditor);
            sqlEditor.UpdateQueryInfo(true);
            Assert.Equal("", ((QueryResultColumn)sql.QueryResultTable.Columns[0]).DescriptionCN);

            CustomQuerySetting custom = (CustomQuerySetting)function.QuerySettings["Custom"];
            // DllType is set here because, as ACustomQueryNeedsItsServiceType shows, the custom
            // editor refuses to update a query without it.
            custom.QueryResultTable.Name = "T";
            custom.DllType = "Com";
            custom.QueryResultTable.Columns.Add(new QueryResultColumn("cCode", DataTypeEnum.String, "编码"));
            CustomQueryCtrl customEditor = new CustomQueryCtrl();
            customEditor.Query = custom;
            customEditor.ShowQueryInfo();
            ClearDescription(customEditor);
            customEditor.UpdateQueryInfo(true);
            Assert.Equal("", ((QueryResultColumn)custom.QueryResultTable.Columns[0]).DescriptionCN);
        }

        [Fact]
        public void AQueryOfAnotherProjectCanOnlyBeLookedAt()
        {
            SignedIn("U8");
            CustomQueryCtrl editor = new CustomQueryCtrl();
            // Assigning Query alone decides the OK button: a query of project ST under the
            // signed-in U8 is read-only, while "u8 " with other case and a trailing space still
            // counts as U8.
            editor.Query = (CustomQuerySetting)((QueryFunction)SaleOrderOf("ST").Functions["List"]).QuerySettings["Custom"];
            Assert.False(editor.btnOk.Enabled);
            editor.Query = (CustomQuerySetting)((QueryFunction)SaleOrderOf("u8 ").Functions["List"]).QuerySettings["Custom"];
            Assert.True(editor.btnOk.Enabled);
        }

        [Fact]
        public void ACustomQueryNeedsItsServiceType()
        {
            SignedIn("U8");
            CustomQueryCtrl editor = new CustomQueryCtrl();
            CustomQuerySetting query = (CustomQuerySetting)((QueryFunction)SaleOrderOf("U8").Functions["List"]).QuerySettings["Custom"];
            query.QueryResultTable.Name = "T";
            editor.Query = query;
            editor.ShowQueryInfo();
            // Only the message is pinned, not the exception type; it is the one raised for a
            // custom query whose DllType, unlike in the neighbouring tests, was not set.
            Exception ex = Assert.ThrowsAny<Exception>(() => editor.UpdateQueryInfo(true));
            Assert.Equal("数据源服务组件类型不能够为空!", ex.Message);
            // the query was left as it was
            Assert.Equal("My.Querist", query.TypeInfo);
        }

        [Fact]
        public void ACustomQueryKeepsItsParametersWhenItIsUpdated()
        {
            SignedIn("U8");
            CustomQuerySetting query = (CustomQuerySetting)((QueryFunction)SaleOrderOf("U8").Functions["List"]).QuerySettings["Custom"];
            query.QueryResultTable.Name = "T";
            query.DllType = "Com";
            query.Parameters.Add(new Parameter("@Year", DataTypeEnum.Int32, null, ""));
            CustomQueryCtrl editor = new CustomQueryCtrl();
            editor.Query = query;
            editor.ShowQueryInfo();
            // Parameters added directly to the query before ShowQueryInfo must still be there
            // after the editor writes back.
            editor.UpdateQueryInfo(true);
            Assert.Equal("@Year", ((Parameter)query.Parameters[0]).Name);
        }

        [Fact]
        public void RenamingATableOfAnEntityRewritesItsFormulas()
        {
            Entity entity = new Entity("E1", "U8", "SA", "SaleOrder", "");
            PhysicsTableRef main = new PhysicsTableRef("a", "T1", "SO_Main", TableTypeEnum.MainTable);
            entity.BaseSetting.AddTable(main, "U8");
            entity.Properties.Add(new CalcProperty("Amount", DataTypeEnum.Decimal, "#P[a.iQty]*#p[a.iPrice]", ""), "U8");
            // The alias is changed after the table and the calculated property were added, and the
            // formula refers to it through both #P and #p; both references must follow the new
            // alias.
            main.Alias = "so";
            Assert.Equal("#P[so.iQty]*#p[so.iPrice]", ((CalcProperty)entity.Properties["Amount"]).CalcFormula);
        }

        [Fact]
        public void TheWizardEditsTheChosenKindOfQuery()
        {
            RDGContext context = new RDGContext();
            BusinessObject bo = new BusinessObject("BO1", "U8", "SA", "Sales", "", "");
            QueryFunction function = new QueryFunction(context.NewFuncName, "");
            function.QuerySettings.Add(new ERQuerySetting("ERQuery1", ""));
            function.QuerySettings.Add(new SQLQuerySetting("SQLQuery1", new SQLScript(), ""));
            function.QuerySettings.Add(new CustomQuerySetting("CustomQuery1", "Com", "", ""));
            bo.Functions.Add(function);
            context.NewBO = bo;
            context.QueryType = QueryTypeEnum.SQLQuery;
            // GetQuerySetting picks, from the new object's function, the setting whose kind
            // matches QueryType; here exactly one setting of each kind is present.
            Assert.Equal("SQLQuery1", context.GetQuerySetting().Name);
            context.QueryType = QueryTypeEnum.CustomQuery;
            Assert.Equal("CustomQuery1", context.GetQuerySetting().Name);
            // a new data source may always be edited
            context.AllowEdit = false;
            Assert.True(context.AllowEdit);
        }
    }
}
