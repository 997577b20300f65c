/*
 * Runs a filter dialog: saved filter schemas sit as icons in two bands of an outlook bar, the
 * chosen one's condition rows are edited in a DataGrid, and Query hands back a SQL condition
 * through the ReturnString in the view arguments. The four Controller hook overrides bind the
 * Query model, take the form's controls, attach events, then build column styles and load schemas;
 * the last hook reads fields the other three set. Icon clicks go through SavePrompt into
 * LoadSchema, which rebuilds grid rows from schemaDetails. grid.Tag holds the shown QuerySchema,
 * grid rows map to details by RowID, and Save's Enabled flag marks unsaved edits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ADODB;
using U8Login;
using SelsaRo.U8.Ex.CustomControls;
using SelsaRo.U8.Ex.MVCFramework;
using SelsaRo.U8.Ex.QueryDefinition;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Ex.Filter
{
    /// <summary>
    /// View arguments are read by position: index 1 a BeforeFilterHandler, 2 an AfterFilterHandler,
    /// 3 the ReturnString, 4 the clsLogin and 5 a SelectedKeyHandler. Slots 1, 2 and 5 are checked
    /// for null before use, and exactly seven arguments switch on design mode.
    /// </summary>
    public class QueryController : Controller 
    {
        /// <summary>
        /// The bound model; it supplies the schema list, lookups by Guid and the Code passed to the
        /// before, after and selected-key callbacks.
        /// </summary>
        private Query query;
        /// <summary>
        /// Form controls copied from queryForm in setViewWithEventsReference; they stay null until
        /// that hook runs.
        /// </summary>
        protected internal BodyGrid grid;
        protected internal OutlookBar outlookBar;
        protected internal TextBox txtPreview;
        protected internal Button btnPreview;
        protected internal Button btnAddSchema;
        protected internal Button btnSaveSchema;
        protected internal Button btnSaveAs;
        protected internal Button btnQuery;
        protected internal Button btnCancel;
        protected internal ImageList imageList;
        protected internal Button btnDelRow;
        protected internal Button btnDelSchema;
        protected internal CheckBox chkDefault;

        /// <summary>
        /// Typed view; Query sets DialogResult.OK before closing it, while Cancel closes it without
        /// setting a result.
        /// </summary>
        private QueryForm queryForm;
        /// <summary>
        /// Icon panel of the selected band, kept current by outlookBar_Selected; RefreshSchema, add
        /// and save-as all work on it, so a band has to be selected before they run.
        /// </summary>
        private IconPanel iconPanel;
        

        /// <summary>
        /// Fields of the query's filter; their captions are the RowKey choices and the key used to
        /// find a DataItem for each row.
        /// </summary>
        private DataItems dataItems;
        // Opened from the query definition (Design) the view has seven arguments: schemas are then shared ones.
        private bool designStatus { get { return this._viewArgs.Length == 7; } }
        /// <summary>
        /// Details of the schema shown in the grid; the int indexer is used with RowID values and
        /// may return null, and each grid row's RowID cell names its detail.
        /// </summary>
        private SchemaDetails schemaDetails;
        private string connstring;
        /// <summary>
        /// Login from the fifth view argument; without it LoadSchemas skips schemas that carry a
        /// UserID, and it is handed to the reference editor.
        /// </summary>
        private clsLogin reflogin;

        /// <summary>
        /// Comma list of the eight operators, used as the starting drop-down values of the
        /// RowComparor column.
        /// </summary>
        private string alComparors;
        /// <summary>
        /// The same eight operators as a list, used to check each entry a user types into a row's
        /// Comparors column.
        /// </summary>
        private ArrayList comparorsArray;

        /// <summary>
        /// Both operator collections are filled here and hold the same entries in the same order; a
        /// new operator has to be added to both.
        /// </summary>
        public QueryController() 
        {
            alComparors = "=,<>,>,>=,<,<=,like,in";
            comparorsArray = new ArrayList();

            comparorsArray.Add("="); 
            comparorsArray.Add("<>"); 
            comparorsArray.Add(">"); 
            comparorsArray.Add(">="); 
            comparorsArray.Add("<"); 
            comparorsArray.Add("<="); 
            comparorsArray.Add("like"); 
            comparorsArray.Add("in"); 

        }

        /// <summary>
        /// Casts the first model to Query, takes the shared connection string and captures the
        /// login and the filter data items that later hooks use.
        /// </summary>
        protected override void setTypedModelReference()
        {
            this.query = (Query)this._models[0];
            connstring = IDataDictionary.ConnString;

            // The login is read from index 4 whenever more than two arguments are passed; with two
            // or fewer it stays null.
            if (this._viewArgs.Length > 2)
                reflogin = (clsLogin)this._viewArgs[4];
            else
                reflogin = null;

            dataItems = query.Filter.DataItems;

        }

        /// <summary>
        /// Keeps the view as a QueryForm so the control fields can be copied from it.
        /// </summary>
        protected override void setTypedViewReference()
        {
            queryForm = (QueryForm)this._view;

        }

        /// <summary>
        /// Column styles come first because AddGridStyle needs dataItems; then band 0 is created
        /// for schemas with a blank UserID and band 1 for those with one, band 0 is selected and
        /// both bands are filled.
        /// </summary>
        protected override void setViewDataBindings()
        {
            AddGridStyle();
            ControlAppearanceFotmtter.FormatDataGrid(this.grid);
            outlookBar.Initialize();
            // The Selected handler is attached before any band is selected, so iconPanel can
            // follow the first SelectBand.
            outlookBar.Selected += new EventHandler(outlookBar_Selected);
            IconPanel ip = new IconPanel();
            outlookBar.AddBand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ShareSchema"), ip);
            ip = new IconPanel();
            outlookBar.AddBand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.MySchema"), ip);
            outlookBar.SelectBand(0);

            LoadSchemas();
        }

        /// <summary>
        /// Copies the form's controls into fields and attaches the button and checkbox handlers;
        /// grid and bar events are attached later, in setViewDataBindings and AppendDefaultDetails.
        /// </summary>
        protected override void setViewWithEventsReference()
        {
            this.grid = queryForm.grid;
            this.outlookBar = queryForm.outlookBar;
            this.txtPreview = queryForm.txtPreview;
            this.btnPreview = queryForm.btnPreview;
            this.btnAddSchema = queryForm.btnAddSchema;
            this.btnSaveSchema = queryForm.btnSaveSchema;
            this.btnSaveAs = queryForm.btnSaveAs;
            this.btnQuery = queryForm.btnQuery;
            this.btnCancel = queryForm.btnCancel;
            this.imageList = queryForm.imageList;
            this.btnDelRow = queryForm.btnDelRow;
            this.btnDelSchema = queryForm.btnDelSchema;
            this.chkDefault = queryForm.chkDefault;

            btnAddSchema.Click += new EventHandler(btnAddSchema_Click);
            btnDelRow.Click += new EventHandler(btnDelRow_Click);
            btnSaveSchema.Click += new EventHandler(btnSaveSchema_Click);
            btnSaveAs.Click += new EventHandler(btnSaveAs_Click);
            btnPreview.Click += new EventHandler(btnPreview_Click);
            btnQuery.Click += new EventHandler(btnQuery_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            btnDelSchema.Click += new EventHandler(btnDelSchema_Click);
            chkDefault.CheckedChanged += new EventHandler(chkDefault_CheckedChanged);

            // Save starts disabled: its Enabled state is the unsaved-changes flag that SavePrompt
            // checks, and only setEditState turns it on.
            this.btnSaveSchema.Enabled = false;

        }

        /// <summary>
        /// Closes the form without setting DialogResult; the ReturnString is left untouched.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
             this.queryForm.Close();      
        }

        //Get Schema From Bar
        protected void LoadSchema(PanelIcon pi)
        {
            // A null icon means no schema: after setReadState only Add stays enabled, Query and
            // Cancel are disabled as well, and the grid is unbound with a null Tag, which the
            // other handlers treat as nothing to act on.
            if (pi == null)
            {
                setReadState();

                btnDelSchema.Enabled = false;
                btnDelRow.Enabled = false;
                chkDefault.Enabled = false;
                btnSaveAs.Enabled = false;

                btnQuery.Enabled = false;
                btnCancel.Enabled = false;

                grid.CaptionText = "";
                grid.Tag = null;
                grid.DataSource = null;

                return;
            }

            // Design mode keeps Query and Cancel disabled; at runtime both are enabled once a
            // schema is shown.
            if (designStatus)
            {
                btnQuery.Enabled = false;
                btnCancel.Enabled = false;
            }
            else
            {
                this.btnQuery.Enabled = true;
                this.btnCancel.Enabled = true;
            }

            // The icon's Tag holds the schema Guid set by AddASchemaToBar.
            QuerySchema qs = this.query.getSchemaByGuid((Guid)pi.Tag);
            if (qs.bDefault)
                chkDefault.Checked = true;
            else
                chkDefault.Checked = false;

            // LoadDetails runs before DetailView is built and before SchemaDetails is read below.
            qs.LoadDetails();

            DataView dv = qs.DetailView();
            // Sorting by RowID shows rows in detail order; AddToGrid reapplies the same sort after
            // each insert.
            dv.Sort = "RowID";

            grid.DataSource = dv;
            grid.CaptionText = pi.Text;
            // grid.Tag marks the shown schema; IconClick compares against it and the delete, save
            // and query handlers read it.
            grid.Tag = qs;

            // Attaches the filter's data items to the schema and captures its detail list, which
            // the before-filter callback below receives and may change.
            qs.DataItems = this.dataItems;
            this.schemaDetails = qs.SchemaDetails;

            //借鉴原版查询方案的方法来实现预处理方案
            if (this._viewArgs.Length > 2 && this._viewArgs[1] != null)
            {
                ((BeforeFilterHandler)this._viewArgs[1]).Invoke(query.Code, new BeforeArgs(this.dataItems, schemaDetails));
            }

            // Rows are rebuilt only after the callback, so details it added or changed appear in
            // the grid.
            AppendDefaultDetails(qs);

            // A freshly loaded schema counts as unchanged: this also undoes the edit state that
            // setting chkDefault above can trigger through chkDefault_CheckedChanged.
            setReadState();

            if (btnQuery.Enabled)
                btnQuery.Focus();
        }

        /// <summary>
        /// Empties the view's table and adds one row per detail in list order, each with the
        /// separator '--' in RowTo; new and deleted rows are allowed so the grid offers an append
        /// line.
        /// </summary>
        private void AppendDefaultDetails(QuerySchema qs)
        {
            DataView dvSchema = (DataView)this.grid.DataSource;
            dvSchema.AllowNew = true;
            dvSchema.AllowDelete = true;


            // Clear followed by AcceptChanges leaves the table empty with no pending changes
            // before rows are re-added.
            dvSchema.Table.Rows.Clear();
            dvSchema.Table.AcceptChanges();

            for (int i = 0; i < this.schemaDetails.Count; i++)
            {
                QuerySchemaDetail qsd = this.schemaDetails.getSchemaDetailByIndex(i);
                qsd.RowTo = "--";
                AddToGrid(qsd);
            }

            // From here on each cell edit passes grid_ColumnChanging's checks and is then copied
            // into its detail by grid_ColumnChanged.
            dvSchema.Table.ColumnChanging += new DataColumnChangeEventHandler(grid_ColumnChanging);
            dvSchema.Table.ColumnChanged += new DataColumnChangeEventHandler(grid_ColumnChanged);

            // Current-cell, enter and leave events retype the value editors and commit pending
            // edits.
            grid.CurrentCellChanged += new EventHandler(grid_CurrentCellChanged);

            grid.Enter += new EventHandler(grid_Enter);
            grid.Leave += new EventHandler(grid_Leave);

        }

        //outlook bar 1 切换事件
        private void outlookBar_Selected(object sender, EventArgs e)
        {
            // Only records the newly selected band's panel; the grid keeps showing whatever schema
            // was loaded.
            iconPanel = outlookBar.SelectedIconPanel;
        }

        //方案切换过程
        private void IconClick(object sender, EventArgs e)
        {

            // Clicking the schema already shown does nothing; otherwise a pending edit is offered
            // for saving, and Cancel or a failed save keeps the current schema.
            PanelIcon pi = (PanelIcon)sender;

            if (this.query.getSchemaByGuid((Guid)pi.Tag) == (QuerySchema)this.grid.Tag)
                return;

            if (!SavePrompt())
                return;

            LoadSchema(pi);
        }

        //保存每个方案的提示
        private bool SavePrompt()
        {
            // Save's Enabled state stands for unsaved edits. Yes saves and returns Save's result,
            // No discards the edits, Cancel stops the switch; with nothing pending it returns true
            // at once.
            if (this.btnSaveSchema.Enabled)
            {
                DialogResult dr = UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.SaveOrNot",
                                                           MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Cancel)
                    return false;

                if (dr == DialogResult.No)
                    return true; //否则不进行保存

                return this.Save();
            }
            else
                return true;
        }

        //加载所有方案
        private void LoadSchemas()
        {
            // Puts each schema into band 0 (blank UserID) or band 1 (UserID set) with running
            // per-band indexes and chooses one to show: the last with bDefault, else the first
            // placed. Example: A blank, B with a UserID and bDefault, C blank gives (0,0) after A,
            // then (1,0) after B, kept through C since C is not default.
            int mycount = 0;
            int sharecount = 0;
            
            this.outlookBar[0].Controls.Clear();
            this.outlookBar[1].Controls.Clear();

            if (this.query.QuerySchemas.Length > 0)
            {
                int tempindex, defaultband = -1, defaultindex = -1;
                for (int i = 0; i < this.query.QuerySchemas.Length; i++)
                {
                    QuerySchema qs = this.query.QuerySchemas[i];
                    int band = 0;
                    // A non-blank UserID goes to band 1, and such schemas are skipped entirely
                    // when no login was passed.
                    if (qs.UserID.Trim() != "")
                    {
                        if (this.reflogin == null)
                            continue;
                        band = 1;
                        tempindex = sharecount;
                        sharecount++;
                    }
                    else
                    {
                        tempindex = mycount;
                        mycount++;
                    }

                    // With a single schema it is marked default in memory; this alone does not
                    // save it.
                    if (this.query.QuerySchemas.Length == 1)
                        qs.bDefault = true;

                    IconPanel iconpanel = outlookBar[band];
                    AddASchemaToBar(qs, iconpanel, tempindex); 

                    // The first placed schema seeds the choice and any later default overrides it.
                    if (qs.bDefault || defaultband == -1)
                    {
                        defaultband = band;
                        defaultindex = tempindex;
                    }
                }
                // If nothing was placed, band 0 is shown with no schema loaded.
                if (defaultband != -1)
                {
                    this.outlookBar.SelectBand(defaultband);
                    // RefreshSchema relies on iconPanel having followed the SelectBand above
                    // through outlookBar_Selected.
                    RefreshSchema(defaultindex);
                }
                else
                {
                    this.outlookBar.SelectBand(0);
                    RefreshSchema(-1);
                }
            }
            else
            {
                this.outlookBar.SelectBand(0);
                RefreshSchema(-1);
            }

        }

        //方案添加到方案栏
        private void AddASchemaToBar(QuerySchema qs, IconPanel ip, int index)
        {
            // Schemas without their own small image use the first image of the form's list; the
            // icon's Tag keeps the Guid that clicks and deletions look up.
            Image i;
            if (qs.SmallImage == null)
                i = imageList.Images[0];
            else
                i = qs.SmallImage;
            PanelIcon pc = new
                PanelIcon(ip, i, index, qs.Name, new EventHandler(IconClick));
            pc.Tag = qs.Guid;
            ip.AddIcon(pc);
        }

        //从方案栏删除
        private void DelASchemaFromBar(Guid guid)
        {
            // Searches both bands; after a match it breaks, so the removal shifts no index still
            // in use, and at most one icon per band goes.
            for (int j = 0; j <= 1; j++)
            {
                for (int i = 0; i < this.outlookBar[j].Count; i++)
                {
                    if ((Guid)this.outlookBar[j].getIconByIndex(i).Tag == guid)
                    {
                        this.outlookBar[j].Remove(i);
                        break;
                    }
                }
            }
        }

        //指定项目刷新方案
        protected void RefreshSchema(int iconIndex)
        {


            // -1 clears the grid through LoadSchema(null); indexes up to the panel's Count are
            // loaded as given, larger ones fall back to the first icon of the selected band.
            if (iconIndex == -1 || iconPanel.Count < 0)
            {
                LoadSchema(null);
                return;
            }

            if (iconIndex <= iconPanel.Count)
            {
                LoadSchema(iconPanel.getIconByIndex(iconIndex));
            }
            else
                LoadSchema(iconPanel.getIconByIndex(0));

        }


        /// <summary>
        /// 添加方案字段显示格式
        /// </summary>
        private void AddGridStyle()
        {

            // Builds the grid's one table style; WinForms applies it only when MappingName matches
            // the bound table's name, here SchemaDetails. The order of columns added here sets the
            // column numbers that GetGridMappingName maps back to names.
            DataGridTableStyle ts1 = new DataGridTableStyle();
            ts1.MappingName = "SchemaDetails";
            ts1.ReadOnly = false;

            // The bracket column offers blank or an opening bracket from a fixed drop-down list.
            DataGridPropertyEditorColumn boxn = new DataGridPropertyEditorColumn();
            boxn.ReadOnly = false;
            boxn.MappingName = "LeftBracket";
            boxn.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.LeftBracket");
            boxn.Width = 50;
            boxn.NullText = "";
            boxn.PropertyType = typeof(enumClass);
            boxn.StandardValues = " ,(";
            boxn.Editor.ReferOnly = true;
            ts1.GridColumnStyles.Add(boxn);

            boxn = new DataGridPropertyEditorColumn();
            boxn.ReadOnly = false;
            boxn.MappingName = "RowKey";
            boxn.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.RowKey");
            boxn.Width = 120;
            boxn.NullText = "";

            // The key drop-down lists captions of filterable items only. Example: captions Code
            // and Name with bFilter give 'Code,Name,' and the trailing comma is cut to
            // 'Code,Name'; with no filterable items no drop-down values are set.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < dataItems.Count; i++)
            {
                if (dataItems[i].bFilter)
                {
                    sb.Append(dataItems[i].Caption);
                    sb.Append(",");
                }
            }
            string keys = sb.ToString();
            if (sb.ToString()!= string.Empty)
            {
                boxn.PropertyType = typeof(enumClass);
                boxn.StandardValues = keys.Substring(0, keys.Length - 1);
            }

            ts1.GridColumnStyles.Add(boxn);

            // The operator column stays in the style with zero width and a hidden, disabled
            // editor, so lookups by the RowComparor name still find it; UpdateSchema folds the
            // operator into the two value columns.
            boxn = new DataGridPropertyEditorColumn();
            boxn.ReadOnly = false;
            boxn.MappingName = "RowComparor";
            boxn.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.RowComparor");
            boxn.Width = 0;
            boxn.NullText = "";
            boxn.PropertyType = typeof(enumClass );
            boxn.StandardValues = this.alComparors;
            boxn.Editor.ReferOnly = true;
            boxn.Editor.Visible = false;
            boxn.Editor.Enabled = false; 
            ts1.GridColumnStyles.Add(boxn);



            // First value column, the lower bound of a row's range; typed as text here and retyped
            // per row by grid_CurrentCellChanged.
            boxn = new DataGridPropertyEditorColumn();
            boxn.MappingName = "RowValue";
            boxn.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.RowValue") + "1";
            boxn.Width = 150;
            boxn.NullText = "";
            boxn.PropertyType = typeof(string );
            boxn.SamePaintStyle = true;
            
            ts1.GridColumnStyles.Add(boxn);

            // Read-only separator column between the two values; details carry '--' here.
            DataGridTextBoxColumn c2 = new DataGridTextBoxColumn();
            c2.MappingName = "RowTo";
            c2.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.To");
            c2.Width = 20;
            c2.NullText = "";
            c2.ReadOnly = true;
            ts1.GridColumnStyles.Add(c2);

            // Second value column, the upper bound of the range.
            boxn = new DataGridPropertyEditorColumn();
            boxn.MappingName = "RowValue2";
            boxn.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.RowValue") + "2";
            boxn.Width = 150;
            boxn.NullText = "";
            boxn.PropertyType = typeof(string );
            boxn.SamePaintStyle = true;

            ts1.GridColumnStyles.Add(boxn);

            boxn = new DataGridPropertyEditorColumn();
            boxn.ReadOnly = false;
            boxn.MappingName = "RightBracket"; 
            boxn.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.RightBracket");
            boxn.Width = 50;
            boxn.NullText = "";
            boxn.PropertyType = typeof(enumClass );
            boxn.StandardValues = " ,)";
            boxn.Editor.ReferOnly = true;
            ts1.GridColumnStyles.Add(boxn);

            // Connector to the next row: blank or the localized AND or OR word, which
            // GetTrueRowLogical turns into SQL And or Or.
            boxn = new DataGridPropertyEditorColumn();
            boxn.ReadOnly = false;
            boxn.MappingName = "RowLogical";
            boxn.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.RowLogical");
            boxn.Width = 54;
            boxn.NullText = "";
            boxn.PropertyType = typeof(enumClass );
            boxn.StandardValues = " ,"+ResourceHelper.GetString( "SELSARO.U8.EX.RESOURCE.SQLLOGIC.AND")+","+ ResourceHelper.GetString("SELSARO.U8.EX.RESOURCE.SQLLOGIC.OR");
            boxn.Editor.ReferOnly = true;
            ts1.GridColumnStyles.Add(boxn);

            this.grid.TableStyles.Add(ts1);
            // These are set on ts1 after it is added; the grid holds the same style object, so
            // they still take effect.
            ts1.RowHeadersVisible = false;
            ts1.AllowSorting = false;
            ts1.BackColor = Color.GhostWhite;
            ts1.ForeColor = Color.MidnightBlue;
        }

        private void btnAddSchema_Click(object sender, EventArgs e) //点击增加
        {
            // A new schema is created under the query's Guid and filled in by the AddNewSchema
            // dialog; nothing happens if the dialog is not accepted.
            QuerySchema o = new QuerySchema(this.query.Guid);

            AddNewSchema ans = new AddNewSchema(o);

            if (ans.ShowDialog() == DialogResult.OK)
            {

                this.query.AddSchema(o);

                // Design mode adds to band 0, runtime to band 1; the icon goes into iconPanel,
                // which follows this selection.
                if (designStatus)
                    this.outlookBar.SelectBand(0);
                else
                    this.outlookBar.SelectBand(1);


                AddASchemaToBar(o, this.iconPanel, this.iconPanel.Count + 1);

                // RefreshSchema is passed the panel's new Count to show the added icon.
                RefreshSchema(this.iconPanel.Count);

                // Edit state comes after RefreshSchema, whose LoadSchema ends in setReadState, so
                // the unsaved schema leaves Save enabled and Add disabled.
                setEditState();

                this.btnSaveSchema.Focus();
            }
        }

        private void btnDelRow_Click(object sender, EventArgs e)
        {
            // Needs a shown schema and a current row.
            if (this.grid.Tag == null)
                return;

            if (this.grid.CurrentRowIndex > -1)
            {
                try
                {
                    DataView dv = (DataView)this.grid.DataSource;
                    // Rows are matched to details by the RowID cell; a row with no detail is
                    // simply removed from the view.
                    QuerySchemaDetail qsd =
                        this.schemaDetails[(int)dv[this.grid.CurrentRowIndex]["RowID"]];

                    if (qsd == null)
                    {
                        dv.Delete(this.grid.CurrentRowIndex);
                    }
                    else
                    {
                        // System rows, and rows whose parent detail is a system row, can't be
                        // deleted; the thrown message is shown by the catch below.
                        if (qsd.bSystem == true)
                            throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SolidSchemaCantDel"));

                        QuerySchemaDetail pqsd = this.schemaDetails[qsd.PID];
                        if (pqsd != null && pqsd.bSystem == true)
                            throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SolidSchemaCantDel"));

                        ArrayList deleteIndex = new ArrayList();
                        // A child row takes its whole group with it: the parent is deleted, then
                        // every detail whose PID equals the parent's RowID. Otherwise the row and
                        // its own children go. Each grid position is looked up again by RowID
                        // because every Delete shifts view positions.
                        if (pqsd != null)
                        {
                            int pSchemaIndex = GetRowIndexFromRowID(pqsd.RowID);
                            dv.Delete(pSchemaIndex);
                            this.schemaDetails.Remove(pqsd);
                            for (int i = 0; i < this.schemaDetails.Count; i++)
                            {
                                QuerySchemaDetail iqsd = this.schemaDetails.getSchemaDetailByIndex(i);

                                if (iqsd.PID == pqsd.RowID)
                                {
                                    if (!deleteIndex.Contains(i))
                                    {
                                        dv.Delete(GetRowIndexFromRowID(iqsd.RowID));
                                        deleteIndex.Add(i);
                                    }
                                }
                            }

                            // List indexes are removed from the highest down so the earlier ones
                            // stay valid. Example: children at 2 and 4 are removed as 4 then 2.
                            for (int i = deleteIndex.Count - 1; i >= 0; i--)
                            {
                                this.schemaDetails.RemoveAt((int)deleteIndex[i]);
                            }
                        }
                        else
                        {
                            dv.Delete(this.grid.CurrentRowIndex);
                            this.schemaDetails.Remove(qsd);
                            for (int i = 0; i < this.schemaDetails.Count; i++)
                            {
                                QuerySchemaDetail iqsd = this.schemaDetails.getSchemaDetailByIndex(i);

                                if (iqsd.PID == qsd.RowID)
                                {
                                    if (!deleteIndex.Contains(i))
                                    {
                                        dv.Delete(GetRowIndexFromRowID(iqsd.RowID));
                                        deleteIndex.Add(i);
                                    }
                                }
                            }

                            for (int i = deleteIndex.Count - 1; i >= 0; i--)
                            {
                                this.schemaDetails.RemoveAt((int)deleteIndex[i]);
                            }

                        }
                    }
                    // Deleting rows counts as an unsaved edit.
                    this.setEditState();
                }
                catch (Exception er)
                {
                    UFMessageBox.ShowMessage(er.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private bool Save()
        {
            // Returns true when nothing is shown or the save succeeds, false after a shown error;
            // SavePrompt uses this to decide whether to switch schemas.
            QuerySchema qs = this.grid.Tag as QuerySchema;
            if (qs != null)
            {
                try
                {
                    // Validation may delete empty rows and throws on the first bad row, before
                    // anything is written.
                    ValidateFilter();

                    txtPreview.Text = generateValue(this.schemaDetails); //加这个是为了优化查询时生成的方案
                    qs.PreviewValue = generateValue(this.schemaDetails);

                    // Design mode saves with a blank UserID; at runtime only a new schema gets the
                    // current user, so an existing schema keeps its UserID.
                    if (designStatus)
                    {
                        qs.UserID = "";
                    }
                    else
                    {
                        if (qs.bNew)
                            qs.UserID = IDataDictionary.UserID;
                    }

                    qs.bDefault = chkDefault.Checked;

                    // At runtime a blank UserID can only belong to an existing schema, since new
                    // ones were just given the user; that case goes through
                    // ShareSchemaRuntimeSave, everything else through Save.
                    if (designStatus == false && qs.UserID == "")
                    {
                        qs.ShareSchemaRuntimeSave();
                    }
                    else
                    {
                        qs.Save();                        
                    }

                    // A successful save returns the buttons to the read state, which disables Save
                    // again.
                    setReadState();
                }
                catch (Exception er)
                {
                    UFMessageBox.ShowMessage(er.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }


            }
            return true;
        }

        private void btnSaveSchema_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            if (this.grid.Tag == null)
                return;

            // The AddNewSchema dialog edits a clone of the shown schema; cancelling it leaves
            // everything unchanged.
            QuerySchema oqs = ((QuerySchema)this.grid.Tag).Clone();

            AddNewSchema ans = new AddNewSchema(oqs);

            if (ans.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The copy takes a preview text built from the current, possibly unsaved,
                    // details.
                    oqs.PreviewValue = this.generateValue(this.schemaDetails);

                    // At runtime the copy gets the current user and goes to band 1; in design mode
                    // it stays on the selected band.
                    if (!designStatus)
                    {
                        oqs.UserID = IDataDictionary.UserID;
                        this.outlookBar.SelectBand(1);
                    }

                    // SaveAs persists the copy before it joins the model and the bar; a failure
                    // shows its message and adds nothing.
                    oqs.SaveAs();

                    this.query.AddSchema(oqs);

                    AddASchemaToBar(oqs, this.iconPanel, this.iconPanel.Count + 1);

                    RefreshSchema(this.iconPanel.Count);
                }
                catch (Exception er)
                {
                    UFMessageBox.ShowMessage(er.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Builds the readable preview. Rows without a key add only their brackets; a keyed row
        /// becomes 'key &gt;= v1' and 'key &lt;= v2' joined by the localized AND, or ' 1=1 ' when
        /// both values are blank. Example: '(' with key Qty, values 5 and 10 and ')' gives '( Qty
        /// &gt;= 5 AND Qty  &lt;= 10)'.
        /// </summary>
        private string generateValue(SchemaDetails sds)
        {
            StringBuilder system_Statement = new StringBuilder();

            for (int i = 0; i < sds.Count; i++)
            {
                QuerySchemaDetail qsd = sds.getSchemaDetailByIndex(i);
                if (qsd.RowKey.Trim() == "")
                {
                    if (qsd.LeftBracket != "")
                        system_Statement.Append(qsd.LeftBracket);
                    if (qsd.RightBracket != "")
                        system_Statement.Append(qsd.RightBracket);
                }
                else
                {
                    system_Statement.Append(qsd.LeftBracket);

                    if (qsd.RowValue.Trim() != "")
                    {
                        system_Statement.Append(" ");
                        system_Statement.Append(qsd.RowKey);
                        system_Statement.Append(" ");
                        system_Statement.Append(" >= ");
                        system_Statement.Append(qsd.RowValue.Trim());
                    }
                    if (qsd.RowValue2.Trim() != "")
                    {
                        if (qsd.RowValue.Trim() != "")
                        {
                            system_Statement.Append(" ");
                            system_Statement.Append(ResourceHelper.GetString("SELSARO.U8.EX.RESOURCE.SQLLOGIC.AND"));
                        }
                        system_Statement.Append(" ");
                        system_Statement.Append(qsd.RowKey);
                        system_Statement.Append(" ");
                        system_Statement.Append(" <= ");
                        system_Statement.Append(qsd.RowValue2.Trim());
                    }
                    if (qsd.RowValue.Trim() == "" && qsd.RowValue2.Trim() == "")
                    {
                        system_Statement.Append(" 1=1 ");
                    }
                    system_Statement.Append(qsd.RightBracket);
                    // The row's connector follows every keyed row except the last, followed by an
                    // ideographic space.
                    if (i < sds.Count - 1)
                    {
                        system_Statement.Append(" ");
                        system_Statement.Append(qsd.RowLogical);
                        system_Statement.Append("　");
                    }
                }
            }
            return system_Statement.ToString();
        }

        /// <summary>
        /// Maps an empty value to 'all', the text 'null' to empty, and leaves other values as they
        /// are.
        /// </summary>
        private string getFatValue(string value)
        {
            if (value == "")
                return "all";
            if (value == "null")
                return "";
            return value;
        }

        //generate
        private string generateTrueFilter(SchemaDetails sds)
        {
            // Builds the SQL condition returned by Query, in the same shape as the preview but on
            // RowCode, with each side wrapped in isnull so NULL columns compare as their type's
            // default. Example: int code iQty with values 5 and 10 gives ' isnull(iQty,0) >= 5 and
            // isnull(iQty,0) <= 10'.
            StringBuilder s_sql = new StringBuilder();
            for (int i = 0; i < sds.Count; i++)
            {
                QuerySchemaDetail qsd = sds.getSchemaDetailByIndex(i);
                if (qsd.RowKey.Trim() == "")
                {
                    if (qsd.LeftBracket != "")
                        s_sql.Append(qsd.LeftBracket);
                    if (qsd.RightBracket != "")
                        s_sql.Append(qsd.RightBracket);
                }
                else
                {
                    // Keyed rows read the detail's dataItem without a null check, so each keyed
                    // row needs dataItem set before this runs.
                    DataItem di = qsd.dataItem;

                    s_sql.Append(qsd.LeftBracket);

                    if (qsd.RowValue.Trim() != "")
                    {
                        s_sql.Append(" isnull(");
                        s_sql.Append(qsd.RowCode);
                        s_sql.Append(",");
                        s_sql.Append(this.getNullValue(di.DataType));
                        s_sql.Append(") ");
                        s_sql.Append(">=");
                        s_sql.Append(" ");
                        s_sql.Append(this.getValue(di.ReferenceSource, qsd.RowValue, di.DataType, ">="));
                    }
                    if (qsd.RowValue2.Trim() != "")
                    {
                        if (qsd.RowValue.Trim() != "")
                            s_sql.Append(" and ");

                        s_sql.Append(" isnull(");
                        s_sql.Append(qsd.RowCode);
                        s_sql.Append(",");
                        s_sql.Append(this.getNullValue(di.DataType));
                        s_sql.Append(") ");
                        s_sql.Append("<=");
                        s_sql.Append(" ");
                        s_sql.Append(this.getValue(di.ReferenceSource, qsd.RowValue2, di.DataType, "<="));
                    }
                    if (qsd.RowValue.Trim() == "" && qsd.RowValue2.Trim() == "")
                    {
                        s_sql.Append(" 1=1 ");
                    }

                    s_sql.Append(qsd.RightBracket);
                    // Localized connectors become And or Or; anything else is copied as is.
                    if (i < sds.Count - 1)
                    {
                        s_sql.Append(" ");
                        s_sql.Append(GetTrueRowLogical(qsd.RowLogical));
                        s_sql.Append(" ");
                    }
                }
            }

            return s_sql.ToString();
        }

        /// <summary>
        /// Case-insensitive match against the localized AND and OR resources; other text, blank
        /// included, is returned unchanged.
        /// </summary>
        private string GetTrueRowLogical(string MultiLanLogical)
        {
            if (MultiLanLogical.ToLower() == ResourceHelper.GetString("SELSARO.U8.EX.RESOURCE.SQLLOGIC.AND").ToLower())
                return "And";
            if (MultiLanLogical.ToLower() == ResourceHelper.GetString("SELSARO.U8.EX.RESOURCE.SQLLOGIC.OR").ToLower())
                return "Or";
            return MultiLanLogical;
        }

        /// <summary>
        /// Normalizes stored connectors: recognised and/or spellings become the lowercased
        /// localized word, and other text comes back trimmed and lowercased.
        /// </summary>
        private string GetLocalRowLogical(string MultiLanLogical)
        {
            MultiLanLogical = MultiLanLogical.ToLower().Trim();
            if (MultiLanLogical == "并且" || MultiLanLogical == "and" || MultiLanLogical == "並且")
                MultiLanLogical = ResourceHelper.GetString("SELSARO.U8.EX.RESOURCE.SQLLOGIC.AND").ToLower();
            else if (MultiLanLogical == "或者" || MultiLanLogical == "or" || MultiLanLogical == "或者")
                MultiLanLogical = ResourceHelper.GetString("SELSARO.U8.EX.RESOURCE.SQLLOGIC.OR").ToLower();
            return MultiLanLogical;
        }

        /// <summary>
        /// Turns a value into a SQL literal for the column type: 'null' in any case gives the
        /// type's default from getNullValue, bools give 1 or 0, and other types follow the comparor
        /// and type.
        /// </summary>
        private string getValue(string tn, string v, DataType dt, string comparor)
        {

            if (v.ToLower() == "null")
                return getNullValue(dt);

            // For the YesNo source the caption is mapped to its name and 'Yes' means 1; otherwise
            // only '0' and '1' pass through and anything else becomes 0.
            if (dt == DataType.TypeBool)
            {
                if (tn == "YesNo")
                {
                    if (IDataDictionary.getColumnsOfTV(tn).getNameByCaption(v) == "Yes")
                        return "1";
                    else
                        return "0";
                }

                if (v == "0" || v == "1")
                    return v;
                else
                    return "0";
            }

            // An 'in' list quotes each comma-separated item after doubling single quotes. Example:
            // a,b becomes ('a','b').
            if (comparor == "in")
            {
                v = "'" + v.Replace("'", "''") + "'";
                v = v.Replace(",", "','");
                v = "(" + v + ")";
                return v;
            }

            // 'like' gives a prefix match: abc becomes N'abc%'.
            if (comparor == "like")
            {
                return "N'" + v.Replace("'", "''") + "%'";
            }

            // Enum, decimal, single and int values are returned unquoted; every other type becomes
            // a Unicode string literal with quotes doubled, so it's gives N'it''s'.
            switch (dt)
            {
                case DataType.TypeEnum:

                    break;

                case DataType.TypeDecimal:

                    break;

                case DataType.TypeSingle:

                    break;

                case DataType.TypeInt:

                    break;

                default:
                    return "N'" + v.Replace("'", "''") + "'";
            }
            return v;

        }


        /// <summary>
        /// Default used by isnull and for 'null' values: 0 for numeric, bool and enum types, a
        /// fixed date literal for dates, the empty Guid quoted for Guids, and an empty string
        /// literal otherwise.
        /// </summary>
        private string getNullValue(DataType dt)
        {
            string v = null;
            switch (dt)
            {
                case DataType.TypeBool:
                case DataType.TypeDecimal:
                case DataType.TypeSingle:
                case DataType.TypeInt:
                case DataType.TypeEnum:

                    v = "0";
                    break;

                case DataType.TypeDateTime:

                    v = "'1900-1-1'";
                    break;

                case DataType.TypeGuid:

                    v = "'" + Guid.Empty.ToString() + "'";
                    break;

                default:
                    v = "''";
                    break;
            }
            return v;
        }

        /// <summary>
        /// 验证类型正确性
        /// </summary>
        private void ValidateDataType(DataType dt, object v, int index)
        {
            // Checks a value by converting it and discarding the result; the text 'null' is
            // accepted, enums must be numeric, and strings and bools are not checked. Any failure
            // becomes one message carrying the 1-based line index and the type name.
            try
            {
                if (v.ToString() == "null")
                    return;

                if (dt == DataType.TypeDecimal)
                {
                    decimal s = Convert.ToDecimal(v);
                }
                else if (dt == DataType.TypeDateTime)
                {
                    DateTime ss = Convert.ToDateTime(v);
                }
                else if (dt == DataType.TypeSingle)
                {
                    float s = Convert.ToSingle(v);
                }
                else if (dt == DataType.TypeInt)
                {
                    Int32 s = Convert.ToInt32(v);
                }
                else if (dt == DataType.TypeEnum)
                {
                    decimal s = Convert.ToDecimal(v);
                }
                else if (dt == DataType.TypeGuid)
                {
                    Guid s = new Guid(v.ToString());
                }
            }
            catch (Exception)
            {
                throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.InvalidDataTypeThe") +
                                    index +
                                    ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.LineValueMustBe") +
                                    dt + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Type"));

            }

        }



        /// <summary>
        /// Cleans and checks the grid before saving, previewing or querying, throwing a message
        /// that names the 1-based line of the first problem.
        /// </summary>
        private void ValidateFilter()
        {
            try
            {
                DataView dvSchema = (DataView)this.grid.DataSource;

                //delete the default row whose all nodes are empty 
                int i1 = 0, i2 = 0;
                // Rows blank in key, both values and both brackets are deleted, walking backwards
                // so a deletion doesn't shift rows not yet checked; operator and connector are
                // ignored for this test.
                if (dvSchema.Count > 0)
                {
                    for (int i = dvSchema.Count - 1; i >= 0; i--)
                    {
                        if (dvSchema[i]["RowKey"].ToString() == ""
                            && dvSchema[i]["RowValue"].ToString() == ""
                            && dvSchema[i]["RowValue2"].ToString() == ""
                            && dvSchema[i]["RightBracket"].ToString() == ""
                            && dvSchema[i]["LeftBracket"].ToString() == "")
                        {
                            dvSchema[i].Delete();
                        }
                    }
                }

                //validate the filter
                for (int i = 0; i < dvSchema.Count; i++)
                {
                    // A row with a key or a value needs both a key and an operator, and needs a
                    // connector exactly when the next row has a key.
                    if (dvSchema[i]["RowKey"].ToString() != ""
                        || dvSchema[i]["RowValue"].ToString() != ""
                        || dvSchema[i]["RowValue2"].ToString() != "")
                    {
                        if (dvSchema[i]["RowKey"].ToString().Trim() == "")
                            throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.InvalidLineThe") + (i + 1).ToString() + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.InvalidEmptyKey"));

                        if (dvSchema[i]["RowComparor"].ToString().Trim() == "")
                            throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.InvalidLineThe") + (i + 1).ToString() + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.InvalidEmptyComparor"));

                        if (i < dvSchema.Count - 1)
                        {
                            if (dvSchema[i]["RowLogical"].ToString().Trim() == "" && dvSchema[i + 1]["RowKey"].ToString() != "")
                                throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.InvalidLineThe") + (i + 1).ToString() + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.InvalidLackofLogical"));
                            if (dvSchema[i]["RowLogical"].ToString().Trim() != "" && dvSchema[i + 1]["RowKey"].ToString() == "")
                                throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.InvalidLineThe") + (i + 1).ToString() + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.InvalidTooMoreLogical"));
                        }

                        // Only the first value is type-checked here, and only when the key names a
                        // known data item.
                        if (dvSchema[i]["RowValue"].ToString() != "")
                        {
                            DataItem di = dataItems.getDataItemByCaption(dvSchema[i]["RowKey"].ToString());
                            if (di != null)
                                ValidateDataType(di.DataType, dvSchema[i]["RowValue"], i + 1);
                        }
                    }
                    else
                    {
                        // A row with no key or values may hold one bracket but not both.
                        if (dvSchema[i]["LeftBracket"].ToString().Trim() != ""
                            && dvSchema[i]["RightBracket"].ToString().Trim() != "")
                            throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.InvalidLineThe") + (i + 1).ToString() + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.InvalidEmptyLine"));

                    }

                    if (dvSchema[i]["LeftBracket"].ToString().Trim() == "(")
                        i1++;
                    if (dvSchema[i]["RightBracket"].ToString().Trim() == ")")
                        i2++;

                    if (i1 < i2)
                        throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.InvalidLineThe") + (i + 1).ToString() + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.InvalidBeforeLineBracketNotMatch"));
                }

                // After the loop the totals must match, so an unclosed '(' also fails.
                if (i1 != i2)
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.InvalidBracketNotMatch"));

            }
            catch (Exception er)
            {
                throw er;
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.grid.Tag == null)
                    return;

                // Validation runs first, then Recover with the data items, so the preview is built
                // from checked, refreshed details; errors are shown instead of raised.
                ValidateFilter();

                QuerySchema qs = this.grid.Tag as QuerySchema;
                schemaDetails.Recover(dataItems);
                txtPreview.Text = this.generateValue(this.schemaDetails);
            }
            catch (Exception er)
            {
                UFMessageBox.ShowMessage(er.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // The ReturnString from the fourth view argument receives the result; with no
                // schema shown an empty filter is returned with OK.
                ReturnString rs = this._viewArgs[3] as ReturnString;

                if (this.grid.Tag == null)
                {
                    rs.returnstring = "";
                    this.queryForm.DialogResult = DialogResult.OK;
                    this.queryForm.Close();
                    return;
                }

                QuerySchema qs = this.grid.Tag as QuerySchema;

                ValidateFilter();

                // The after-filter callback may rewrite the details, so the filter is validated
                // again after it.
                schemaDetails.Recover(dataItems);
                if (this._viewArgs.Length > 2 && this._viewArgs[2] != null)
                {
                    ((AfterFilterHandler)this._viewArgs[2]).Invoke(query.Code, new AfterArgs(this.schemaDetails));
                    this.ValidateFilter();
                }

                // A new schema is given the current user, and only schemas with a non-blank UserID
                // are saved here with the current preview and default flag; a failed save is
                // ignored so the query still goes ahead.
                if (qs.bNew)
                    qs.UserID = IDataDictionary.UserID;

                if (qs.UserID != null && qs.UserID.Trim() != "")
                {
                    string s = generateValue(this.schemaDetails);
                    qs.PreviewValue = s;
                    qs.bDefault = chkDefault.Checked;
                    try
                    {
                        qs.Save();
                    }
                    catch
                    {
                    }
                }
                // The SQL condition goes back through the ReturnString and the form closes with
                // OK.
                rs.returnstring = this.generateTrueFilter(this.schemaDetails);
                this.queryForm.DialogResult = DialogResult.OK;
                this.queryForm.Close();
            }
            catch (Exception er)
            {
                UFMessageBox.ShowMessage(er.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnDelSchema_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.grid.Tag == null)
                    return;

                QuerySchema qs = this.grid.Tag as QuerySchema;

                // System schemas are refused with a warning.
                if (qs.bSystem == true)
                {
                    UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.SystemItem", MessageBoxButtons.OK,
                                                 MessageBoxIcon.Warning);
                    return;
                }


                //新增的即时删除
                if (qs.bNew == false)
                {

                    // At runtime an existing schema with a blank UserID can't be deleted; any
                    // other existing one needs a Yes to the confirmation, while a new one is
                    // deleted at once.
                    if (designStatus == false && qs.UserID == "")
                    {
                        UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.CannotDeleteShareSchema", MessageBoxButtons.OK,
                                             MessageBoxIcon.Warning);
                        return;
                    }

                    if (
                        UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.ConfirmDelete", MessageBoxButtons.YesNoCancel,
                                                 MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                }
                // After Delete the icon and the model entry are removed, then both bands are
                // rebuilt, which also picks and loads a schema to show.
                qs.Delete();

                this.DelASchemaFromBar(qs.Guid);
                this.query.DelSchema(qs);

                LoadSchemas();

            }
            catch (Exception er)
            {
                UFMessageBox.ShowMessage(er.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //方案切换或编辑时改变状态
        private void setEditState()
        {
            // Unsaved-edit state: Save turns on and Add turns off until the schema is saved or
            // another is loaded.
            this.btnAddSchema.Enabled = false;
            this.btnDelSchema.Enabled = true;
            this.btnSaveSchema.Enabled = true;
            this.btnSaveAs.Enabled = true;
            this.btnDelRow.Enabled = true;
            this.chkDefault.Enabled = true;
        }

        private void setReadState()
        {
            // Clean state, the reverse for Add and Save; the other buttons are enabled in both
            // states.
            this.btnAddSchema.Enabled = true;
            this.btnDelSchema.Enabled = true;
            this.btnSaveAs.Enabled = true;
            this.btnSaveSchema.Enabled = false;
            this.btnDelRow.Enabled = true;
            this.chkDefault.Enabled = true;
        }

        //格式前触发
        private void grid_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // Vets a cell value before it is stored; throwing here, after the message is shown,
            // refuses the change.
            if (e.Column.ColumnName == "RowID")
                return;

            try
            {
                QuerySchemaDetail qsd;
                DataRow dr = e.Row;
                // Rows without a RowID yet are let through unchecked.
                if (dr["RowID"].ToString() == "")
                    return;
                qsd = this.schemaDetails[Convert.ToInt32(dr["RowID"].ToString())];

                // Rows still Added or Detached are new and only get type checks; loaded rows,
                // which AddToGrid leaves Unchanged, also obey their detail's bCanChange flags.
                if (e.Row.RowState == DataRowState.Added || e.Row.RowState == DataRowState.Detached)
                {
                    switch (e.Column.ColumnName)
                    {
                        case "RowComparor":
                            // like and in are allowed only when the key's item is a string; a
                            // rejected operator is blanked.
                            if (e.ProposedValue.ToString() == "like" || e.ProposedValue.ToString() == "in")
                            {
                                try
                                {
                                    string ka = e.Row["RowKey"].ToString();
                                    if (ka != "")
                                    {
                                        DataItem di = dataItems.getDataItemByCaption(ka);
                                        if (di.DataType != DataType.TypeString)
                                            throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.OnlyTextCanLikeIn"));
                                    }
                                }
                                catch (Exception er)
                                {
                                    e.ProposedValue = DBNull.Value;
                                    throw er;
                                }
                            }
                            break;
                        // Values must convert to the key's data type; the reported line is the
                        // grid's current row plus one.
                        case "RowValue":
                        case "RowValue2":
                            try
                            {
                                string ka = e.Row["RowKey"].ToString();
                                if (ka != "" && e.ProposedValue.ToString() != "")
                                {
                                    DataItem di = dataItems.getDataItemByCaption(ka);
                                    ValidateDataType(di.DataType, e.ProposedValue, this.grid.CurrentRowIndex + 1);
                                }
                            }
                            catch (Exception er)
                            {
                                e.ProposedValue = DBNull.Value;
                                throw er;
                            }

                            break;
                        // Each comma-separated entry must be one of the eight known operators.
                        // Example: '=,like' passes, while '=,between' is rejected and the old list
                        // is proposed back.
                        case "Comparors":
                            {
                                string[] titleArray = e.ProposedValue.ToString().Split(',');
                                for (int i = 0; i < titleArray.Length; i++)
                                {
                                    if (!this.comparorsArray.Contains(titleArray[i]))
                                    {
                                        e.ProposedValue = qsd.Comparors;
                                        throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ComparorMustIn"));
                                    }
                                }
                                break;
                            }

                    }
                }
                else
                {
                    switch (e.Column.ColumnName)
                    {
                        case "LeftBracket":

                            // Locked fields: each case proposes the detail's current value back
                            // and throws, so the edit is refused.
                            if (!qsd.bCanChangeAll)
                            {
                                e.ProposedValue = qsd.LeftBracket;
                                throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.QuerySchemaCantEdit"));
                            }
                            break;
                        case "RowKey":

                            if (!qsd.bCanChangeKey)
                            {
                                e.ProposedValue = qsd.RowKey;
                                throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SchemaKeyCantEdit"));
                            }
                            break;

                        case "RowComparor":

                            if (!qsd.bCanChangeComparor)
                            {
                                e.ProposedValue = qsd.RowComparor;
                                throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.LogicalComparorCantEdit"));
                            }
                            if (e.ProposedValue.ToString() == "like" || e.ProposedValue.ToString() == "in")
                            {
                                try
                                {
                                    string k = e.Row["RowKey"].ToString();
                                    if (k != "")
                                    {
                                        DataItem di = dataItems.getDataItemByCaption(k);
                                        if (di.DataType != DataType.TypeString)
                                            throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.OnlyTextCanLikeIn"));
                                    }
                                }
                                catch (Exception er)
                                {
                                    e.ProposedValue = DBNull.Value;
                                    throw er;
                                }
                            }

                            break;

                        // A RowTo edit on a loaded row is replaced by the detail's first value.
                        case "RowTo":
                            e.ProposedValue = qsd.RowValue;
                            break;

                        case "RowValue":
                        case "RowValue2":

                            if (!qsd.bCanChangeValue)
                            {
                                e.ProposedValue = qsd.RowValue;
                                throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.QuerySchemaValueCantEdit"));
                            }

                            try
                            {
                                string k = e.Row["RowKey"].ToString();
                                if (k != "" && e.ProposedValue.ToString() != "")
                                {
                                    DataItem di = dataItems.getDataItemByCaption(k);
                                    ValidateDataType(di.DataType, e.ProposedValue, this.grid.CurrentRowIndex + 1);
                                }
                            }
                            catch (Exception er)
                            {
                                e.ProposedValue = DBNull.Value;
                                throw er;
                            }
                            break;

                        case "RightBracket":

                            if (!qsd.bCanChangeAll)
                            {
                                e.ProposedValue = qsd.RightBracket;
                                throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.QuerySchemaCantEdit"));
                            }
                            break;

                        case "RowLogical":

                            if (!qsd.bCanChangeAll)
                            {
                                e.ProposedValue = qsd.RowLogical;
                                throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.QuerySchemaCantEdit"));
                            }
                            break;

                        case "Comparors":
                            {
                                string[] titleArray = e.ProposedValue.ToString().Split(',');
                                for (int i = 0; i < titleArray.Length; i++)
                                {
                                    if (!this.comparorsArray.Contains(titleArray[i]))
                                    {
                                        e.ProposedValue = qsd.Comparors;
                                        throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ComparorMustIn"));
                                    }
                                }
                                break;
                            }


                    }
                }
            }
            catch (Exception er)
            {
                UFMessageBox.ShowMessage(er.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                throw er;
            }

        }

        //格式后触发
        private void grid_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Copies the stored cell value into the row's detail, a null proposed value becoming
            // empty, then marks the schema as edited.
            if (e.Column.ColumnName == "RowID")
                return;

            try
            {
                QuerySchemaDetail qsd;
                DataRow dr = e.Row;
                if (dr["RowID"].ToString() == "")
                    return;

                qsd = this.schemaDetails[Convert.ToInt32(dr["RowID"].ToString())];

                switch (e.Column.ColumnName)
                {

                    case "LeftBracket":
                        qsd.LeftBracket = (e.ProposedValue != null) ? e.ProposedValue.ToString() : "";
                        break;

                    // A caption with no data item clears the key; a non-string item resets like or
                    // in to '='. These writes re-enter both change handlers.
                    case "RowKey":
                        qsd.RowKey = (e.ProposedValue != null) ? e.ProposedValue.ToString() : "";

                        if (qsd.RowKey != "")
                        {
                            DataItem di = dataItems.getDataItemByCaption(qsd.RowKey);
                            if (di == null)
                                e.Row["RowKey"] = "";
                            else
                                if (di.DataType != DataType.TypeString)
                                {
                                    if (qsd.RowComparor == "like" || qsd.RowComparor == "in")
                                        e.Row["RowComparor"] = "=";
                                }
                        }

                        // Key and value changes go through AfterSelected to refresh RowCode and
                        // run the selected-key callback.
                        AfterSelected(qsd, dr);

                        break;

                    case "RowComparor":
                        qsd.RowComparor = (e.ProposedValue != null) ? e.ProposedValue.ToString() : "";
                        break;

                    case "RowValue":
                        qsd.RowValue = (e.ProposedValue != null) ? e.ProposedValue.ToString() : "";
                        AfterSelected(qsd, dr);
                        break;

                    case "RowValue2":
                        qsd.RowValue2 = (e.ProposedValue != null) ? e.ProposedValue.ToString() : "";
                        AfterSelected(qsd, dr);
                        break;

                    case "RightBracket":
                        qsd.RightBracket = (e.ProposedValue != null) ? e.ProposedValue.ToString() : "";
                        break;

                    case "RowLogical":
                        qsd.RowLogical = (e.ProposedValue != null) ? e.ProposedValue.ToString() : "";
                        break;

                    case "bSystem":
                        qsd.bSystem = (e.ProposedValue != null) ? bool.Parse(e.ProposedValue.ToString()) : false;
                        break;

                    // Permission flags are kept consistent: clearing bCanChangeAll clears the
                    // three specific flags, and turning any specific flag on turns bCanChangeAll
                    // back on. Example: All false sets Comparor, Key and Value false; then Key
                    // true sets All true while the other two stay false.
                    case "bCanChangeAll":
                        qsd.bCanChangeAll = (e.ProposedValue != null) ? bool.Parse(e.ProposedValue.ToString()) : true;

                        if (!qsd.bCanChangeAll)
                        {
                            dr["bCanChangeComparor"] = false;
                            dr["bCanChangeKey"] = false;
                            dr["bCanChangeValue"] = false;
                        }
                        break;

                    case "bCanChangeComparor":
                        qsd.bCanChangeComparor = (e.ProposedValue != null) ? bool.Parse(e.ProposedValue.ToString()) : true;

                        if (qsd.bCanChangeComparor)
                        {
                            dr["bCanChangeAll"] = true;
                        }
                        break;

                    case "bCanChangeKey":
                        qsd.bCanChangeKey = (e.ProposedValue != null) ? bool.Parse(e.ProposedValue.ToString()) : true;

                        if (qsd.bCanChangeKey)
                        {
                            dr["bCanChangeAll"] = true;
                        }
                        break;

                    case "bCanChangeValue":
                        qsd.bCanChangeValue = (e.ProposedValue != null) ? bool.Parse(e.ProposedValue.ToString()) : true;

                        if (qsd.bCanChangeValue)
                        {
                            dr["bCanChangeAll"] = true;
                        }
                        break;

                    case "Comparors":
                        qsd.Comparors = (e.ProposedValue != null) ? e.ProposedValue.ToString() : "";
                        break;
                }


                // Every synced change leaves Save enabled.
                setEditState();
            }
            catch (Exception er)
            {
                UFMessageBox.ShowMessage(er.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                throw er;
            }

        }

        /// <summary>
        /// Resolves the row's data item from the key caption and writes its RowCode into the row.
        /// </summary>
        private void AfterSelected(QuerySchemaDetail oqsd, DataRow r)
        {
            try
            {
                oqsd.RowTo = "--";
                oqsd.dataItem = this.dataItems.getDataItemByCaption(oqsd.RowKey);
                r["RowCode"] = oqsd.RowCode;

                // With a known item and a SelectedKeyHandler in the sixth view argument, the
                // callback may delete and add details around the chosen key.
                if (oqsd.dataItem != null && this._viewArgs.Length > 2 && this._viewArgs[5] != null)
                {
                    QuerySchemaDetail qsd;
                    SelectedKeyArgs ska = new SelectedKeyArgs();
                    ska.QueryCode = query.Code;
                    ska.Key = oqsd.RowCode;
                    ska.SchemaDetail = oqsd;
                    ska.SchemaDetails = this.schemaDetails;
                    ska.DataItems = this.dataItems;
                    ska.AddedDetails = new SchemaDetails();
                    ska.DeletedDetails = new SchemaDetails();

                    ((SelectedKeyHandler)this._viewArgs[5]).Invoke(ska);

                    // Deleted details leave the grid first and then the list.
                    for (int i = 0; i < ska.DeletedDetails.Count; i++)
                    {
                        qsd = ska.DeletedDetails.getSchemaDetailByIndex(i);
                        this.DeleteFromGrid(qsd);
                        this.schemaDetails.Remove(qsd);
                    }

                    // The row's own detail is read again because the callback may have changed its
                    // flags, brackets, connector or allowed operators; those are copied into the
                    // row and the operator drop-down. It is null if the callback deleted it.
                    qsd = this.schemaDetails[oqsd.RowID];
                    if (qsd != null)
                    {
                        r["bSystem"] = qsd.bSystem;
                        r["bCanChangeAll"] = qsd.bCanChangeAll;
                        r["bCanChangeComparor"] = qsd.bCanChangeComparor;
                        r["bCanChangeKey"] = qsd.bCanChangeKey;
                        r["bCanChangeValue"] = qsd.bCanChangeValue;
                        r["LeftBracket"] = qsd.LeftBracket;
                        r["RightBracket"] = qsd.RightBracket;
                        r["RowLogical"] = qsd.RowLogical;
                        r["Comparors"] = qsd.Comparors;

                        DataGridPropertyEditorColumn col =
                         this.grid.TableStyles[0].GridColumnStyles["RowComparor"]
                         as DataGridPropertyEditorColumn;

                        col.StandardValues = qsd.Comparors;
                    }

                    // Added details get RowIDs that place them through the RowID sort: after their
                    // parent as parent RowID plus position plus one, or else after the last
                    // detail. Example: parent RowID 3 and two added children get 4 and 5.
                    for (int i = 0; i < ska.AddedDetails.Count; i++)
                    {
                        qsd = ska.AddedDetails.getSchemaDetailByIndex(i);
                        if (qsd.PID != -1)
                        {
                            QuerySchemaDetail pqsd = this.schemaDetails[qsd.PID];
                            if (pqsd != null)
                                qsd.RowID = pqsd.RowID + i + 1;
                            else
                                qsd.RowID =
                                    this.schemaDetails.getSchemaDetailByIndex(this.schemaDetails.Count - 1).RowID + 1;
                        }
                        else
                            qsd.RowID = this.schemaDetails.getSchemaDetailByIndex(this.schemaDetails.Count - 1).RowID + 1;

                        this.schemaDetails.Add(qsd);
                        this.AddToGrid(qsd);
                    }

                }
            }
            catch (Exception er)
            {
                throw er;
            }
        }

        /// <summary>
        /// Returns the view position, not the table index, of the row with this RowID, comparing as
        /// text; -1 when absent. dv.Delete takes such positions.
        /// </summary>
        private int GetRowIndexFromRowID(int rowid)
        {
            DataView dvSchema = (DataView)this.grid.DataSource;
            for (int i = 0; i < dvSchema.Count; i++)
            {
                if (dvSchema[i]["RowID"].ToString() == rowid.ToString())
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Deletes are turned on for this removal, and the previous setting is put back afterwards.
        /// </summary>
        private void DeleteFromGrid(QuerySchemaDetail qsd)
        {
            // Does nothing when the detail has no row in the view.
            DataView dvSchema = (DataView)this.grid.DataSource;
            int index = GetRowIndexFromRowID(qsd.RowID);
            if (index != -1)
            {
                bool allowDelete = dvSchema.AllowDelete;
                dvSchema.AllowDelete = true;
                dvSchema.Delete(index);
                dvSchema.AllowDelete = allowDelete;
            }
        }

        /// <summary>
        /// Fills a grid row from a detail, then reshapes its values into the range form for its
        /// operator.
        /// </summary>
        private void InitRowWithDetail(DataRow dr, QuerySchemaDetail qsd)
        {
            dr["RowID"] = qsd.RowID;
            dr["bAppend"] = qsd.bAppend;
            dr["bSystem"] = qsd.bSystem;
            dr["bCanChangeValue"] = qsd.bCanChangeValue;
            dr["bCanChangeAll"] = qsd.bCanChangeAll;
            dr["bCanChangeComparor"] = qsd.bCanChangeComparor;
            dr["bCanChangeKey"] = qsd.bCanChangeKey;
            dr["LeftBracket"] = qsd.LeftBracket;
            dr["RowComparor"] = qsd.RowComparor;

            // For enum items a value is kept only if value-plus-comma occurs in
            // ShowColumns-plus-comma. Example: ShowColumns 'A,B' and value 'B' finds 'B,' in
            // 'A,B,' and is kept; 'C' is cleared.
            if (qsd.dataItem != null && qsd.dataItem.bEnum)
            {
                string str = qsd.dataItem.ShowColumns + ",";
                if (str.IndexOf(qsd.RowValue + ",") == -1)
                    dr["RowValue"] = "";
                else
                    dr["RowValue"] = qsd.RowValue;
                if (str.IndexOf(qsd.RowValue2 + ",") == -1)
                    dr["RowValue2"] = "";
                else
                    dr["RowValue2"] = qsd.RowValue2;
            }
            else
            {
                dr["RowValue"] = qsd.RowValue;
                dr["RowValue2"] = qsd.RowValue2;
            }
            dr["RowTo"] = qsd.RowTo;
            dr["RightBracket"] = qsd.RightBracket;
            // A blank connector defaults to the localized AND; a stored one is normalized by
            // GetLocalRowLogical.
            dr["RowLogical"] = (qsd.RowLogical == null || qsd.RowLogical == "") ? ResourceHelper.GetString("SELSARO.U8.EX.RESOURCE.SQLLOGIC.AND") : GetLocalRowLogical(qsd.RowLogical);
            dr["PID"] = qsd.PID;
            dr["Comparors"] = qsd.Comparors;

            dr["RowCode"] = qsd.RowCode;
            dr["RowKey"] = qsd.RowKey;


            // UpdateSchema changes both the row and the detail.
            UpdateSchema(dr, qsd);
        }

        /// <summary>
        /// Folds the operator into the two-value range used by both text builders: '=' copies the
        /// value to the second for v..v; '&lt;' and '&lt;=' move it to the upper bound; 'in' and
        /// '&lt;&gt;' clear the first value; '&gt;', '&gt;=' and 'like' keep it as lower bound;
        /// unknown operators change nothing. Example: '&lt;=' with value 10 leaves only the '&lt;=
        /// 10' side.
        /// </summary>
        private void UpdateSchema(DataRow dr, QuerySchemaDetail qsd)
        {
            switch (qsd.RowComparor.ToLower().Trim())
            {
                case "=":
                    dr["RowValue2"] = dr["RowValue"];
                    qsd.RowValue2 = qsd.RowValue;
                    break;
                case "<":
                case "<=":
                    dr["RowValue2"] = dr["RowValue"];
                    qsd.RowValue2 = qsd.RowValue;
                    dr["RowValue"] = "";
                    qsd.RowValue = "";
                    break;
                case ">":
                    break;
                case ">=":
                    break;
                case "like":
                    break;
                case "in":
                case "<>":
                    dr["RowValue"] = "";
                    qsd.RowValue = "";
                    break;
            }
        }

        /// <summary>
        /// 由单行列表生成行
        /// </summary>
        private void AddToGrid(QuerySchemaDetail qsd)
        {
            // AcceptChanges makes the new row Unchanged so grid_ColumnChanging applies its lock
            // flags; the sort is reapplied so the row shows in RowID order.
            DataView dvSchema = (DataView)this.grid.DataSource;
            DataRow dr = dvSchema.Table.NewRow();
            InitRowWithDetail(dr, qsd);
            dvSchema.Table.Rows.Add(dr);
            dvSchema.Table.AcceptChanges();
            dvSchema.Sort = "RowID";

        }

        /// <summary>
        /// Toggling the default flag counts as an edit.
        /// </summary>
        private void chkDefault_CheckedChanged(object sender, EventArgs e)
        {
            this.setEditState();
        }

        //格式化下拉框单元
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Runs on each cell move and on entering the grid. It first gives a row being added a
            // placeholder detail, then sets the operator list and retypes the current value
            // column's editor from the row's data item.
            if (this.grid.DataSource == null)
                return;

            try
            {
                DataRow dr = ((DataView)this.grid.DataSource)[this.grid.CurrentCell.RowNumber].Row;

                // A detached row without RowID is the row the grid is adding. If the list already
                // matches the view count, its last entry is dropped before a fresh placeholder is
                // added with operator '=', the AND connector and a RowID 1000 past the last, or 0
                // if empty. Example: last RowID 7 gives 1007.
                if (dr.RowState == DataRowState.Detached && dr["RowID"] == System.DBNull.Value)
                {
                    if (this.schemaDetails.Count == ((DataView)this.grid.DataSource).Count)
                        this.schemaDetails.RemoveAt(this.schemaDetails.Count - 1);

                    QuerySchemaDetail nullqsd = new QuerySchemaDetail();
                    if (this.schemaDetails.Count == 0)
                        nullqsd.RowID = 0;
                    else
                        nullqsd.RowID =
                            this.schemaDetails.getSchemaDetailByIndex(this.schemaDetails.Count - 1).RowID + 1000;
                    nullqsd.RowComparor = "=";
                    nullqsd.RowLogical = ResourceHelper.GetString("SELSARO.U8.EX.RESOURCE.SQLLOGIC.AND");
                    this.schemaDetails.Add(nullqsd);
                    InitRowWithDetail(dr, nullqsd);
                }

                DataGridPropertyEditorColumn col =
                    this.grid.TableStyles[0].GridColumnStyles["RowComparor"]
                    as DataGridPropertyEditorColumn;

                QuerySchemaDetail qsd =
                    this.schemaDetails[(int)((DataView)this.grid.DataSource)[this.grid.CurrentRowIndex]["RowID"]];
                if (qsd == null)
                    return;
                col.StandardValues = qsd.Comparors;

                col = this.grid.TableStyles[0].GridColumnStyles["RowValue"] as DataGridPropertyEditorColumn;
                // The editor configured is the RowValue2 one when that column is current,
                // otherwise the RowValue one.
                if (this.GetGridMappingName(this.GetGridCurrentCellColumn()) == "RowValue2")
                    col = this.grid.TableStyles[0].GridColumnStyles["RowValue2"] as DataGridPropertyEditorColumn;

                // Clears the editor's object before it is retyped for this row.
                col.Editor.Object = null;

                DataItem di = qsd.dataItem;

                // No item or no reference source gives a plain editor: a date editor when the
                // item's DataType name is DateTime, text otherwise.
                if (di == null || di.ReferenceSource.Trim() == "")
                {
                    if (di != null && di.DataType.ToString().Trim() == "DateTime")
                    {
                        col.PropertyType = typeof(DateTime);
                        col.Editor.ReferOnly = false;
                    }
                    else
                    {
                        col.PropertyType = typeof(string);
                        col.Editor.ReferOnly = false;
                    }
                    return;
                }
                if (di.ReferenceSource.Trim() == "DateTime")
                {
                    col.PropertyType = typeof(DateTime);
                    col.Editor.ReferOnly = false;
                    return;
                }

                // Enum sources offer ShowColumns as a drop-down; any other source gets a
                // RefU8Object editor configured in Editor_BeforeReference.
                if (IDataDictionary.IsEnum(di.ReferenceSource) != null || IDataDictionary.IsEnumTable(di.ReferenceSource) != null)
                {
                    col.PropertyType = typeof(enumClass);
                    if (col.MappingName != "RowTo")
                        col.Editor.ReadOnly = false;
                    col.StandardValues = di.ShowColumns;
                    return;
                }

                if (di.ReferenceSource != "")
                {
                    col.PropertyType = typeof(RefU8Object);
                    if (col.MappingName != "RowTo")
                        col.Editor.ReadOnly = false;
                    col.Editor.BeforeReference += new EventHandler(Editor_BeforeReference);
                    return;
                }
            }
            catch (Exception er)
            {
                UFMessageBox.ShowMessage(er.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Configures the reference lookup just before it opens; rows without a detail or item, and
        /// items with a DateTime or enum source, are left alone.
        /// </summary>
        private void Editor_BeforeReference(object sender, EventArgs e)
        {
            QuerySchemaDetail qsd =
                this.schemaDetails[(int)((DataView)this.grid.DataSource)[this.grid.CurrentRowIndex]["RowID"]];
            if (qsd == null)
                return;

            DataItem di = qsd.dataItem;

            if (di == null)
                return;

            if (di.ReferenceSource.Trim() == "DateTime")
            {
                return;
            }

            if (IDataDictionary.IsEnum(di.ReferenceSource) != null || IDataDictionary.IsEnumTable(di.ReferenceSource) != null)
            {
                return;
            }

            if (di.ReferenceSource != "")
            {
                // Reuses the editor's RefU8Object or attaches a new one, then points it at the
                // current row and column with the item's reference source and columns; the current
                // column is named as both reference and write-back column.
                RefU8Object ro = (sender as SelsaRo.U8.Ex.CustomControls.PropertyEditor).Object as RefU8Object;
                if (ro == null)
                {
                    ro = new RefU8Object();
                    (sender as SelsaRo.U8.Ex.CustomControls.PropertyEditor).Object = ro;
                }

                ro.Login = this.reflogin;
                ro.Row = ((DataView)this.grid.DataSource)[this.grid.CurrentRowIndex].Row;
                ro.ReferenceColumn = this.GetGridMappingName(this.GetGridCurrentCellColumn());
                ro.ReturnColumn = di.ReturnColumn;
                ro.ReferenceSource = di.ReferenceSource;
                ro.ReturnColumns = di.ReturnColumn;
                ro.ShowColumnHeaders = di.ShowColumnHeaders;
                ro.ShowColumns = di.ShowColumns;
                ro.WriteBackColumns = this.GetGridMappingName(this.GetGridCurrentCellColumn());
                return;
            }
        }

        private int GetGridCurrentCellColumn()
        {
            // Current column number; it indexes the style's columns in the order AddGridStyle
            // added them.
            return this.grid.CurrentCell.ColumnNumber;
        }

        private string GetGridMappingName(int Col)
        {
            // Maps a column number to its MappingName in the only table style.
            return this.grid.TableStyles[0].GridColumnStyles[Col].MappingName;
        }

        private void grid_Enter(object sender, EventArgs e)
        {
            // Entering the grid reruns the cell setup, so the editor matches the current cell even
            // without a cell change.
            this.grid_CurrentCellChanged(grid, EventArgs.Empty);
        }

        private void grid_Leave(object sender, EventArgs e)
        {
            // Leaving the grid ends the current edit, so a pending cell value is stored in its row
            // and reaches the detail through grid_ColumnChanged before a button handler reads
            // schemaDetails.
            queryForm.BindingContext[grid.DataSource].EndCurrentEdit();
        }
    }
}
