namespace SelsaRo.U8.Report.Designer
{
    using System;
    using System.Windows.Forms;
    using System.Data;
    using SelsaRo.U8.Ex.Filter;
    using SelsaRo.U8.Report.BaseDefinition;
    using SelsaRo.U8.Ex.MVCFramework;
    using SelsaRo.U8.Ex.CustomControls;
    using SelsaRo.U8.Ex.Query;
    using SelsaRo.U8.Ex.ResourceServer;
    using System.Data.SqlClient;
    using SelsaRo.U8.Ex.Progress;
    using System.Threading;
    
    /// <summary>
    /// MyReportsController 的实现部分
    /// </summary>
    public class MyReportsController : TreeViewController
    {
        protected internal TextBox txtCode;
        protected internal TextBox txtName;
        protected internal PropertyEditor cmbSource;
        protected internal PropertyEditor cmbQuery;
        protected internal BodyGrid grid;
        protected internal TextBox txtDescription;
        protected internal ToolBarButton tlbDesign;
        protected internal ToolBarButton tlbAuth;
        /// <summary>
        /// Set when the current cell changes or the grid is entered, and cleared by every grid
        /// click. So a click toggles bDefault at most once for each change of cell.
        /// </summary>
        private bool bFromCellChanged = false;

        public MyReportsController()
        {

        }

        #region Reference

        /// <summary>
        /// Slot 0 of the models is the report DataView that MyReportsControllerFactory.getModels
        /// returns.
        /// </summary>
        protected override void setTypedModelReference()
        {
            reports = ((object[])_models)[0] as DataView;
        }

        protected override void setTypedViewReference()
        {
            base.setTypedViewReference();
        }

        #endregion

        #region DataBind

        /// <summary>
        /// InitCombo and AddGridStyle run before the bindings, so the editors know their types and
        /// the grid has its style before data arrives.
        /// </summary>
        protected override void setViewDataBindings()
        {
            base.setViewDataBindings();
            InitCombo();

            AddGridStyle();
            //Master
            txtCode.DataBindings.Add("Text", reports, "Code");
            txtName.DataBindings.Add("Text", reports, "Name");
            txtDescription.DataBindings.Add("Text", reports, "Description");
            // The editor is bound to the caption; the DataSource name is written by
            // cmbSource_ValueChanged.
            cmbSource.DataBindings.Add("Value", reports, "DataSourceCaption");
            cmbQuery.DataBindings.Add("Value", reports, "QueryName");
            grid.CurrentCellChanged += new EventHandler(grid_CurrentCellChanged);
            grid.DoubleClick += new EventHandler(grid_DoubleClick);
            grid.Click += new EventHandler(grid_Click);
            grid.Enter += new EventHandler(grid_Enter);
            grid.Leave += new EventHandler(grid_Leave);

            grid.AllowDelete = true;
            grid.AllowNew = true;

            grid.DeletingRow += new EventHandler(grid_DeletingRow);
            grid.AddingRow += new EventHandler(grid_AddingRow);

            cmbSource.ValueChanged += new EventHandler(cmbSource_ValueChanged);
            cmbQuery.ValueChanged += new EventHandler(cmbQuery_ValueChanged);
            cmbQuery.BeforeReference += new EventHandler(cmbQuery_BeforeReference);
            cmbSource.BeforeReference += new EventHandler(cmbSource_BeforeReference);

            txtCode.Enter += new EventHandler(txtCode_Enter);
            txtName.Enter += new EventHandler(txtName_Enter);
            txtDescription.Enter += new EventHandler(txtDescription_Enter);
            cmbSource.Enter += new EventHandler(cmbSource_Enter);
            cmbQuery.Enter += new EventHandler(cmbQuery_Enter);
        }

        protected override void setViewWithEventsReference()
        {
            // The form must be a MyReports, or the first field copy throws a
            // NullReferenceException.
            MyReports mainForm = sourceForm as MyReports;
            this.txtHidden = mainForm.txtHidden;
            this.txtCode = mainForm.txtCode;
            this.txtName = mainForm.txtName;
            this.txtDescription = mainForm.txtDescription;
            this.cmbSource = mainForm.cmbSource;
            this.cmbQuery = mainForm.cmbQuery;
            this.grid = mainForm.grid;
            
            this.tvFilter = mainForm.tvFilter;

            this.toolTip = mainForm.toolTip;
            this.toolBar = mainForm.toolBar;
            this.tlbNew = mainForm.tlbNew;
            this.tlbDelete = mainForm.tlbDelete;
            this.tlbSave = mainForm.tlbSave;
            this.tlbCancel = mainForm.tlbCancel;
            this.tlbDesign = mainForm.tlbDesign;
            this.tlbAuth = mainForm.tlbAuth;
            this.tlbHelp = mainForm.tlbHelp;

            base.setViewWithEventsReference();
        }

        private void InitCombo()
        {
            cmbSource.PropertyType = typeof(DataSourceObject);
            cmbSource.ReferOnly = true;
            cmbQuery.PropertyType = typeof(RefU8Object);
            cmbQuery.ReferOnly = true;
        }
        
        protected override void BindData()
        {
            // Requires a current report row with a Guid; a DBNull Guid fails the cast.
            DataView dv = IBaseSerialize.ReportViews((Guid)(row["Guid"]), IDataDictionary.ConnString).DefaultView;
            InitialGrid(dv);
        }

        private void grid_CurrentCellChanged(
            object sender,
            System.EventArgs e)
        {
            // The grid stays read-only while no report is chosen, while the designer window is
            // open, or while no views are bound.
            if (row == null || childForm != null || grid.DataSource == null)
            {
                grid.ReadOnly = true;
                return;
            }
            grid.ReadOnly = false;
            string sColumn = grid.TableStyles[0].GridColumnStyles[grid.CurrentCell.ColumnNumber].MappingName;
            // The current cell can sit on the new-row line past the last view. With 3 views (rows
            // 0 to 2), row 3 gives 2 < 3, so there is nothing to fill.
            if ((grid.DataSource as DataView).Count - 1 < grid.CurrentCell.RowNumber)
            {
                return;
            }
            DataRow r = (grid.DataSource as DataView)[grid.CurrentCell.RowNumber].Row;

            // A row the grid has just started is detached with no ts. Filling ts here also keeps a
            // later cell change from giving it a second Guid.
            if (r.RowState == DataRowState.Detached && r["ts"] == DBNull.Value)
            {
                r["Guid"] = Guid.NewGuid();
                if (r["Caption"] == DBNull.Value)
                {
                    r["Caption"] = "";
                }
                r["ts"] = 0;
                r["bSystem"] = false;
                r["bDefault"] = false;
            }

            bFromCellChanged = true;
        }

        /// <summary>
        /// Cleared first because a grid cannot hold two table styles with the same MappingName.
        /// </summary>
        protected virtual void AddGridStyle()
        {
            grid.TableStyles.Clear();
            DataGridTableStyle myGridStyle = new DataGridTableStyle();
            myGridStyle.RowHeaderWidth = 20;
            // The style applies only when the bound table is named ReportViews.
            myGridStyle.MappingName = "ReportViews";

            DataGridTextBoxColumn eColumnStyle = new DataGridTextBoxColumn();
            eColumnStyle.MappingName = "Caption";
            eColumnStyle.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ViewName");
            eColumnStyle.Width = 400;
            // Caption is column 0 and bDefault is column 1; grid_Click finds bDefault by looking
            // up the column index in this list.
            myGridStyle.GridColumnStyles.Add(eColumnStyle);

            DataGridBoolColumn ckColumnStyle = new DataGridBoolColumn();
            ckColumnStyle.MappingName = "bDefault";
            ckColumnStyle.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DefaultView");
            // Without a null state the check box has only two states, so grid_Click can cast its
            // cell to bool.
            ckColumnStyle.AllowNull = false;
            ckColumnStyle.Width = 100;
            myGridStyle.GridColumnStyles.Add(ckColumnStyle);
            grid.TableStyles.Add(myGridStyle);

            // The style was added by reference, so colours set after the Add still apply.
            myGridStyle.BackColor = System.Drawing.Color.GhostWhite;
            myGridStyle.ForeColor = System.Drawing.Color.MidnightBlue;
        }

        protected void InitialGrid(DataView dv)
        {
            grid.AllowDrop = true;
            if (dv != null)
            {
                dv.AllowNew = true;
                // Rows leave the view only through grid_DeletingRow, which allows deletion just
                // for its own Delete call.
                dv.AllowDelete = false;
            }
            grid.DataSource = dv;
        }
        #endregion

        #region Tools

        /// <summary>
        /// Validates the header fields and throws the message for the first rule that fails. A code
        /// of exactly 50 characters passes and 51 fails. The name limit is 100 characters. A source
        /// or query made only of spaces counts as empty.
        /// </summary>
        protected virtual void UpdateCodeName()
        {
            try
            {
                if (this.txtCode.Text.Length == 0)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.CodeEmpty"));
                }

                if (this.txtCode.Text.Length > 50)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.CodeTooLong"));
                }

                if (this.txtName.Text.Length == 0)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NameEmpty"));
                }

                if (this.txtName.Text.Length > 100)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NameTooLong"));
                }

                if (this.cmbSource.Value.ToString().Trim() == "")
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DataSourceEmpty"));
                }

                if (this.cmbQuery.Value.ToString().Trim() == "")
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.QuerySchemaEmpty"));
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        protected override void New()
        {
            // Type matches the filter of the load query, so a saved report shows up again on
            // reload.
            row["Type"] = "GeneralReport";
            row["Guid"] = Guid.NewGuid();
            row["ts"] = 0;
            row["bSystem"] = false;
        }

        protected override int ImageIndex
        {
            get
            {
                return 7;
            }
        }

        protected override int getFileIndex()
        {
            return 1005;
        }

        /// <summary>
        /// Tells the base class the report is dirty when only its views were edited.
        /// </summary>
        protected override bool OtherChanged
        {
            get
            {
                DataView dv = grid.DataSource as DataView;
                if (dv.Table.GetChanges(DataRowState.Detached
                    | DataRowState.Added
                    | DataRowState.Modified) != null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The report and its views are written in one Serializable transaction, so a failure
        /// anywhere leaves neither changed.
        /// </summary>
        protected override void Save()
        {
            SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }

            SqlTransaction tran = conn.BeginTransaction(System.Data.IsolationLevel.Serializable);
            try
            {
                ReportModel report = new ReportModel(IDataDictionary.ConnString);
                // An Unchanged report row is not written, but its views are still saved below.
                if (row.RowState == DataRowState.Added)
                {
                    report.op = 0;
                    report.ConvertFromDataRow(row);
                    // Validation runs inside the try, so a rule failure rolls the transaction back
                    // before anything is committed.
                    UpdateCodeName();
                    report.Save(conn, tran);
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    report.op = 1;
                    report.ConvertFromDataRow(row);
                    UpdateCodeName();
                    report.Save(conn, tran);
                }
               
                DataView views = grid.DataSource as DataView;

                
                for (int i = 0; i < views.Count; i++)
                {
                    ReportViewModel view;

                    if (views[i].Row.RowState == DataRowState.Added)
                    {
                        view = new ReportViewModel(IDataDictionary.ConnString );
                        view.op = 0;
                        // Each view is saved under the report's Guid, so the report row must
                        // already hold one.
                        view.ConvertFromDataRow(views[i].Row, (Guid)row["Guid"]);
                        view.Save(conn, tran);
                    }
                    else if (views[i].Row.RowState == DataRowState.Modified)
                    {
                        view = new ReportViewModel(IDataDictionary.ConnString);
                        view.op = 1;
                        view.ConvertFromDataRow(views[i].Row, (Guid)row["Guid"]);
                        view.Save(conn, tran);
                    }
                }
                tran.Commit();
                // Changes are accepted only after Commit. A failed save leaves the rows still
                // marked Added or Modified, so they are written again on the next try.
                row.AcceptChanges();
                views.Table.AcceptChanges();
                
            }
            catch (Exception e)
            {
                tran.Rollback();
                throw e;
            }
            finally
            {
                conn.Close();
            }
        }

        protected override void Delete()
        {
            // A DBNull bSystem counts as not system. System reports are refused before the
            // confirmation prompt.
            if (row["bSystem"] != DBNull.Value && Convert.ToBoolean(row["bSystem"]))
            {
                throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SystemReport"));
            }

            if (ShowMessage("删除操作将不可恢复。您确定要删除吗？", "确认删除", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }

            SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);

            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            SqlTransaction tran = conn.BeginTransaction(System.Data.IsolationLevel.Serializable);

            try
            {
                ReportModel report = new ReportModel(IDataDictionary.ConnString);
                report.ConvertFromDataRow(row);
                report.Delete(conn, tran);

                tran.Commit();
            }
            catch (Exception e)
            {
                tran.Rollback();
                throw e;
            }
            finally
            {
                conn.Close();
            }

        }

        protected override void BindNullData()
        {
            InitialGrid(null);
        }
       
        private void grid_DeletingRow(object sender, EventArgs e)
        {
            if (row == null || childForm != null || grid.CurrentRowIndex < 0)
            {
                return;
            }
            // A row added in the grid and never saved exists only locally, so it is removed
            // without touching the database.
            if ((grid.DataSource as DataView)[grid.CurrentRowIndex].Row.RowState == DataRowState.Added)
            {
                (grid.DataSource as DataView).AllowDelete = true;
                (grid.DataSource as DataView).Delete(grid.CurrentRowIndex);
                (grid.DataSource as DataView).AllowDelete = false;
                return;
            }
            // System views are refused before the prompt.
            if ((grid.DataSource as DataView)[grid.CurrentRowIndex]["bSystem"] != DBNull.Value && Convert.ToBoolean((grid.DataSource as DataView)[grid.CurrentRowIndex]["bSystem"]))
            {
                ShowMessage("系统预置视图，不能删除");
                return;
            }
            if (ShowMessage("删除操作将不可恢复。您确定要删除吗？", "确认删除", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }

            SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);

            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            SqlTransaction tran = conn.BeginTransaction(System.Data.IsolationLevel.Serializable);

            try
            {
                ReportViewModel view = new ReportViewModel(IDataDictionary.ConnString);
                // The view is deleted in the database first. The local row is removed only if that
                // call did not throw, so a failed delete keeps it on screen.
                view.ts = (decimal)(grid.DataSource as DataView)[grid.CurrentRowIndex]["ts"];
                view.Guid = (Guid)(grid.DataSource as DataView)[grid.CurrentRowIndex]["Guid"];
                view.Delete(conn, tran);
                (grid.DataSource as DataView).AllowDelete = true;
                (grid.DataSource as DataView).Delete(grid.CurrentRowIndex);
                (grid.DataSource as DataView).AllowDelete = false;
                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                ShowMessage(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Uses the same defaults as grid_CurrentCellChanged. Adding the row straight to the table
        /// makes it Added, so Save picks it up.
        /// </summary>
        private void grid_AddingRow(object sender, EventArgs e)
        {
            if (row == null || childForm != null || grid.DataSource == null)
            {
                return;
            }
            DataView dv = grid.DataSource as DataView;
            DataRow r = dv.Table.NewRow();
            r["Guid"] = Guid.NewGuid();
            r["Caption"] = "";
            r["ts"] = 0;
            r["bSystem"] = false;
            r["bDefault"] = false;
            dv.Table.Rows.Add(r);
        }
        #endregion

        #region AddIn

        protected override void OtherClick(ToolBarButtonClickEventArgs e)
        {
            if (e.Button == tlbDesign)
            {
                grid_DoubleClick(grid, EventArgs.Empty);
            }
            else if (e.Button == tlbAuth)
            {
                // The dialog reads Code and DataSource from the row, so the report must be saved
                // first.
                if (row.RowState != DataRowState.Unchanged)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ReportDataAuthConfig"));
                }
                ReportDataAuthConfig dlg = new ReportDataAuthConfig(row["Code"].ToString(), row["DataSource"].ToString());
                dlg.ShowDialog();
            }
        }

        private void grid_DoubleClick(object sender, EventArgs e)
        {
            if (row == null || grid.CurrentRowIndex < 0)
            {
                return;
            }
            
            DataRow r = (grid.DataSource as DataView)[grid.CurrentRowIndex].Row;
            // Only saved views open the designer. While childForm is set, the grid, text boxes and
            // editors are read-only.
            if (r.RowState == DataRowState.Unchanged)
            {
                grid.ReadOnly = true;
                childForm = new MainForm();
                childForm.Closed += new EventHandler(childForm_Closed);
                childForm.Show();
                (childForm as MainForm).OpenDesigner((Guid)r["Guid"], row["DataSource"].ToString());
            }
        }

        private void childForm_Closed(object sender, EventArgs e)
        {
            childForm = null;
            // Reloads the views after the designer closes, so they show what it saved.
            BindData();
            sourceForm.Activate();
        }

        private void cmbSource_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (row == null)
                {
                    return;
                }
                DataSourceObject obj = cmbSource.Object as DataSourceObject;
                // A new data source clears the query unless the change came from picking a query.
                // The finally block resets the flag, so only one change is let through.
                if (obj != null && obj.Value != row["DataSourceCaption"].ToString())
                {
                    row["DataSourceCaption"] = obj.Value;
                    row["DataSource"] = obj.Name;
                    if (!bFromQuery)
                    {
                        row["QueryID"] = DBNull.Value;
                        row["QueryName"] = DBNull.Value;
                        cmbQuery.Value = null;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                bFromQuery = false;
            }

        }

        /// <summary>
        /// Tells cmbSource_ValueChanged that the source came from the chosen query, so the query
        /// must be kept. That handler and cmbSource_BeforeReference clear it.
        /// </summary>
        private bool bFromQuery = false;
        private void cmbQuery_ValueChanged(object sender, EventArgs e)
        {
            RefU8Object obj = cmbQuery.Object as RefU8Object;
            if (obj != null && obj.Row != null)
            {
                DataSourceObject data = cmbSource.Object as DataSourceObject;
                if (data == null)
                {
                    data = new DataSourceObject();
                    cmbSource.Object = data;
                }
                // The source is taken from the chosen query's row, so the two fields stay
                // consistent.
                data.Name = obj.Row["DataSource"].ToString();
                cmbSource.Value = obj.Row["DataSourceCaption"].ToString();
            }
            bFromQuery = true;
        }


        protected void cmbQuery_BeforeReference(
            object sender,
            EventArgs e)
        {
            RefU8Object obj = (sender as PropertyEditor).Object as RefU8Object;
            if (obj == null)
            {
                obj = new RefU8Object();
                (sender as PropertyEditor).Object = obj;
            }
            obj.Login = IDataDictionary.Login;
            obj.Value = row["QueryName"].ToString();
            obj.Row = row;
            obj.ReferenceColumn = "QueryName";
            obj.ReturnColumn = "Name";
            obj.ReferenceSource = "VQD_V_RptQueryRef";
            obj.ReturnColumns = "Guid,Name,Source,SourceCaption";
            obj.ShowColumnHeaders = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NameSource");
            obj.ShowColumns = "Name,SourceCaption";
            // After a pick, these four columns are copied into the report row.
            obj.WriteBackColumns = "QueryID,QueryName,DataSource,DataSourceCaption";

            if (row["DataSourceCaption"].ToString() != "")
            {
                // Limits the list to queries of the chosen source. Single quotes are doubled so a
                // caption stays one literal: Sales'Q1 becomes SourceCaption='Sales''Q1'.
                obj.Filter = "SourceCaption='" + row["DataSourceCaption"].ToString().Replace("'", "''") + "'";
            }
        }

        void cmbSource_BeforeReference(object sender, System.EventArgs e)
        {
            DataSourceObject obj = cmbSource.Object as DataSourceObject;
            if (obj == null)
            {
                obj = new DataSourceObject();
                cmbSource.Object = obj;
            }
            obj.Value = row["DataSourceCaption"].ToString();
            obj.Name = row["DataSource"].ToString();
            obj.dcTable = IDataDictionary.getTables();
            obj.dcView = IDataDictionary.getViews();
            obj.dcProcedure = IDataDictionary.getProcedures();
            // A source chosen by hand must clear the query, so any flag left over from a query
            // pick is reset.
            bFromQuery = false;
        }

        private void grid_Click(object sender, EventArgs e)
        {
            try
            {
                if (grid.DataSource == null)
                {
                    return;
                }
                System.Drawing.Point p = grid.PointToClient(Control.MousePosition);
                DataGrid.HitTestInfo relHitTestInfo = grid.HitTest(p);
                BindingManagerBase bmMain = ((sourceForm as MyReports).BindingContext[grid.DataSource]);

                // Row < Count skips the new-row line. Only cell hits count, so clicks on headers
                // or borders change nothing.
                if (bFromCellChanged && relHitTestInfo.Row < bmMain.Count && relHitTestInfo.Type == DataGrid.HitTestType.Cell)
                {
                    string sColumn = grid.TableStyles[0].GridColumnStyles[relHitTestInfo.Column].MappingName;
                    if (sColumn == "bDefault")
                    {
                        grid[relHitTestInfo.Row, relHitTestInfo.Column] = !((bool)grid[relHitTestInfo.Row, relHitTestInfo.Column]);
                        // Turning a view on as default turns every other view off, so a click
                        // leaves at most one default. Turning it off leaves none.
                        if ((bool)grid[relHitTestInfo.Row, relHitTestInfo.Column])
                        {
                            for (int rowNumber = 0; rowNumber < bmMain.Count; rowNumber++)
                            {
                                if (rowNumber != relHitTestInfo.Row && (bool)grid[rowNumber, relHitTestInfo.Column])
                                {
                                    grid[rowNumber, relHitTestInfo.Column] = false;
                                }
                            }
                        }
                    }
                }
                bFromCellChanged = false;
            }
            catch
            {
            }
        }

        private void grid_Enter(object sender, EventArgs e)
        {
            // Re-runs the read-only check and sets the click flag when focus arrives.
            grid_CurrentCellChanged(this.grid, EventArgs.Empty);
        }

        private void grid_Leave(object sender, EventArgs e)
        {
            if (grid.DataSource == null)
            {
                return;
            }
            if (grid.CurrentRowIndex > -1)
            {
                //必须保证当前行被选择，否则会出现当前行不被选择时，编辑无法提交问题
                grid.Select(grid.CurrentRowIndex);
                grid.UnSelect(grid.CurrentRowIndex);
            }
            // Commits the pending cell edit to the DataView before focus moves on, for example to
            // Save.
            this.sourceForm.BindingContext[grid.DataSource].EndCurrentEdit();
        }

        private void txtCode_Enter(object sender, EventArgs e) 
        {
            // The code can be typed only for a report not yet saved.
            if (row == null || childForm != null || row.RowState != DataRowState.Added)
            {
                txtCode.ReadOnly = true;
                return;
            }
            txtCode.ReadOnly = false;
        }

        private void txtName_Enter(object sender, EventArgs e) 
        {
            if (row == null || childForm != null)
            {
                txtName.ReadOnly = true;
                return;
            }
            txtName.ReadOnly = false;
        }

        private void txtDescription_Enter(object sender, EventArgs e) 
        {
            if (row == null || childForm != null)
            {
                txtDescription.ReadOnly = true;
                return;
            }
            txtDescription.ReadOnly = false;
        }

        private void cmbSource_Enter(object sender, EventArgs e) 
        {
            if (row == null || childForm != null)
            {
                cmbSource.ReadOnly = true;
                return;
            }
            cmbSource.ReadOnly = false;
            // The editor is switched back to ReferOnly each time it is entered.
            cmbSource.ReferOnly = true;
        }

        private void cmbQuery_Enter(object sender, EventArgs e) 
        {
            if (row == null || childForm != null)
            {
                cmbQuery.ReadOnly = true;
                return;
            }
            cmbQuery.ReadOnly = false;
            cmbQuery.ReferOnly = true;
        }


        #endregion
    }

    /// <summary>
    /// MyReportsController 的工厂类的实现部分
    /// </summary>
    public class MyReportsControllerFactory : ControllerFactory
    {
        /// <summary>
        /// Written on the worker thread and read on the calling thread after the progress dialog
        /// closes.
        /// </summary>
        private Exception loadError = null;

        public MyReportsControllerFactory()
        {

        }

        protected override Controller getController()
        {
            return new MyReportsController();
        }

        protected override object[] getModels()
        {
            ProgressWindow dlg = new ProgressWindow();
            dlg.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.LoadingMyReport");
            
            ProgressArgs args = new ProgressArgs();
            args.CallBack = dlg;

            loadError = null;
            // The load runs on a pool thread while the modal dialog keeps the window responsive.
            // The worker calls End on every path, including failure.
            ThreadPool.QueueUserWorkItem(new WaitCallback(getModel), args);
            dlg.ShowDialog();
            if (loadError != null)
            {
                // A load failure is rethrown on the calling thread.
                throw loadError;
            }

            // Left unset if the worker was aborted or interrupted, because those exceptions are
            // swallowed.
            return args.Result;

        }


        private void getModel(Object state)
        {
            ProgressArgs args = state as ProgressArgs;
            IProgressCallback callback = args.CallBack;
            
            try
            {
                //启动进度显示
                callback.Begin(0, 100);
                // Progress is simulated: 0 to 14 before connecting, 15 to 59 before the query, and
                // 60 to 100 after it.
                int i = 0;
                //进度模拟
                for (i = 0; i < 15; i++)
                {
                    callback.StepTo(i);
                }
                SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                //进度模拟
                for (i = 15; i < 60; i++)
                {
                    callback.StepTo(i);
                }
                SqlCommand myCommand;
                DataSet ds;
                SqlDataAdapter da;
                try
                {                    
                    myCommand = new SqlCommand();
                    myCommand.Connection = conn;
                    myCommand.CommandType = CommandType.Text;
                    // Loads only reports of type GeneralReport, in code order.
                    myCommand.CommandText = "select * from VQD_V_Rpt_Report where Type='GeneralReport' order by code";
                    ds = new DataSet();
                    da = new SqlDataAdapter(myCommand);
                    da.Fill(ds, "Reports");
                    args.Result = new object[] { ds.Tables[0].DefaultView };
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    conn.Close();
                }

                //进度结束
                for (i = 60; i <= 100; i++)
                {
                    callback.StepTo(i);
                }

            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (System.Threading.ThreadInterruptedException)
            {
            }
            catch (Exception ex)
            {
                loadError = ex;
            }
            finally
            {
                if (callback != null)
                {
                    callback.End();
                }
            }

        }
    }
}
